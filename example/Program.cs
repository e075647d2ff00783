using System;

// Starts the game at scene 0, then takes one command a line: "wait SECONDS" or a button's handler name.
public static class Program
{
    public static void Main()
    {
        Game.Launch();
        Console.WriteLine(Game.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "")
            {
                continue;
            }
            Console.WriteLine("> " + line.Trim());
            if (!Game.Command(line))
            {
                Console.WriteLine(line.Trim() + ": that button is not on screen");
            }
            Console.WriteLine(Game.Screen());
        }
    }
}
