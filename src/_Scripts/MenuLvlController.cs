/*
 * Sets up one level-select button from shared progress data. When the object wakes, it reads three
 * values from StaticVariables for the level that buttonID names: the stored points, the star count
 * and the previous level's pass flag. From these it sets the button's interactable state, the
 * locked-level image, the points label and which filled or empty star objects show. Level 1 is
 * always playable, and each later level n opens only when level n-1's pass flag is set, so levels
 * unlock in a chain. Clicking passes buttonID to GameManager.LoadNextLVL and then switches to
 * scene build index 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuLvlController : MonoBehaviour {
    /// <summary>
    /// Level number for this button instance, set in the Inspector. ActivateButtons handles 1 to
    /// 16. Any other value leaves the button, label and stars as they were authored in the scene,
    /// but LvlButton still passes it on unchanged.
    /// </summary>
    public int buttonID;
    /// <summary>
    /// star1 to star3 are the earned-star images and starf1 to starf3 the empty images in the same
    /// three slots. For k stars the code shows star1 up to stark and starf(k+1) up to starf3, so
    /// each slot has one image of its pair visible. notActiveImage is shown while the level is
    /// locked and is touched only for levels 2 to 16.
    /// </summary>
    public GameObject star1, star2, star3, starf1, starf2, starf3, notActiveImage;
    /// <summary>
    /// Receives the level's stored points as text. It is written before the lock check, so a locked
    /// level still shows whatever value is stored for it.
    /// </summary>
    public Text lvlPoints;
    /// <summary>
    /// Fetched with GetComponent inside the branch for this buttonID, so the Button must sit on the
    /// same GameObject as this script. It stays null when buttonID matches no branch.
    /// </summary>
    private Button button;

	// Use this for initialization
	void Awake () {
        // Awake runs once per instance before any Start, so the button is configured before its
        // first frame is drawn. StaticVariables changes made while the menu stays open are not
        // reflected until a new instance wakes.
        ActivateButtons();
	}

    // click on the level button: sets that level up and opens the game
    public void LvlButton() {
        // This call completes before the scene switch below is requested, so anything it changes
        // is done before the next scene begins.
        GameManager.LoadNextLVL(buttonID);
        // Loads the scene at build index 2 in single mode, which unloads the current menu scene.
        // Reordering the Build Settings list changes which scene opens here.
        SceneManager.LoadScene(2);
    }

    /// <summary>
    /// There are sixteen separate if blocks, one per level, each selected by buttonID. Because
    /// buttonID equals at most one of the tested numbers, exactly one block runs for IDs 1 to 16
    /// and none runs otherwise. Inside a block, the four star checks are also separate ifs on
    /// distinct values, so at most one applies. A star count outside 0 to 3 leaves all six star
    /// objects in their authored state.
    /// </summary>
    private void ActivateButtons() {

        // Level 1 has no prerequisite. It is always made interactable, and its notActiveImage is
        // never read, so this is the only block that works with that field unassigned.
        if (buttonID == 1) {
            button = GetComponent<Button>();
            button.interactable = true;
            // The label is filled before the stars are set. The order does not matter, since
            // neither step depends on the other.
            lvlPoints.text = StaticVariables.lvl1Points.ToString();

            // Zero stars: all three empty images are on and all three filled ones off. Each star
            // case sets all six objects explicitly, so the result never depends on what the scene
            // left active.
            if(StaticVariables.lvl1StarsGet == 0) {
                starf1.SetActive(true);
                starf2.SetActive(true);
                starf3.SetActive(true);
                star1.SetActive(false);
                star2.SetActive(false);
                star3.SetActive(false);
            } if(StaticVariables.lvl1StarsGet == 1) {
                star1.SetActive(true);
                star2.SetActive(false);
                star3.SetActive(false);
                starf1.SetActive(false);
                starf2.SetActive(true);
                starf3.SetActive(true);
            } if (StaticVariables.lvl1StarsGet == 2) {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(false);
                starf1.SetActive(false);
                starf2.SetActive(false);
                starf3.SetActive(true);
            }
            // Three stars: every filled image is on and every empty one is off.
            if (StaticVariables.lvl1StarsGet == 3){
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
                starf1.SetActive(false);
                starf2.SetActive(false);
                starf3.SetActive(false);
            }
        }
        // Level 2 sets the pattern that every later block repeats. The label is filled, the Button
        // is fetched, and then the previous level's pass flag decides the lock. When lvl1Pase is
        // true, the lock image is hidden and lvl2StarsGet picks the star layout. For example, 1
        // gives star1, starf2 and starf3.
        if (buttonID == 2) {
            lvlPoints.text = StaticVariables.lvl2Points.ToString();
            button = GetComponent<Button>();
            // The unlock test reads the previous level's pass flag, not any data of this level, so
            // passing level 1 is what opens level 2.
            if(StaticVariables.lvl1Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                // Stars are applied only inside the unlocked branch. The star count of a locked
                // level is never read.
                if (StaticVariables.lvl2StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl2StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl2StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl2StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                // Locked branch: only interactability and the lock image change. The six star
                // objects keep their authored state, so a locked level shows its stars exactly as
                // placed in the scene.
                button.interactable = false;
                // With interactable false the Button ignores clicks, so LvlButton cannot fire for
                // a locked level through this Button.
                notActiveImage.SetActive(true);
            }
        }

        // Level 3 opens once lvl2Pase is true. For example, lvl2Pase true with lvl3StarsGet 2
        // gives an enabled button showing star1, star2 and starf3, with the lock image hidden.
        if (buttonID == 3) {
            lvlPoints.text = StaticVariables.lvl3Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl2Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                // Zero stars here also clears any filled images that were left active in the
                // scene, because all six objects are set.
                if (StaticVariables.lvl3StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl3StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl3StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl3StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                // With lvl2Pase false, level 3 stays disabled even if lvl3StarsGet or lvl3Points
                // already hold values.
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 4 is gated by lvl3Pase. Here the Button is fetched before the label is written,
        // unlike most blocks. Both steps run unconditionally, so the order has no effect.
        if (buttonID == 4) {
            button = GetComponent<Button>();
            lvlPoints.text = StaticVariables.lvl4Points.ToString();
            if (StaticVariables.lvl3Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                // For level 4, lvl4StarsGet 0 shows starf1, starf2 and starf3 and hides every
                // filled image.
                if (StaticVariables.lvl4StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl4StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl4StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl4StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 5 is gated by lvl4Pase. For example, lvl4Pase false gives a disabled button with
        // notActiveImage on, while the label still shows lvl5Points.
        if (buttonID == 5) {
            lvlPoints.text = StaticVariables.lvl5Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl4Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                // The star count is compared with exact values, so a level 5 star count of 4 or -1
                // matches no case and leaves the stars untouched.
                if (StaticVariables.lvl5StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl5StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl5StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl5StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 6 is gated by lvl5Pase. Its star layout comes from lvl6StarsGet and its label from
        // lvl6Points, both read only here.
        if (buttonID == 6) {
            lvlPoints.text = StaticVariables.lvl6Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl5Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                // For level 6, a star count of 3 shows all filled images, and 0 shows all empty
                // ones.
                if (StaticVariables.lvl6StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl6StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl6StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl6StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 7 opens when lvl6Pase is set. For example, lvl6Pase true with lvl7StarsGet 1 gives
        // star1, starf2 and starf3 on an enabled button.
        if (buttonID == 7) {
            lvlPoints.text = StaticVariables.lvl7Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl6Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl7StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl7StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl7StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl7StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 8 is gated by lvl7Pase. The same star rules apply, read from lvl8StarsGet.
        if (buttonID == 8) {
            lvlPoints.text = StaticVariables.lvl8Points.ToString();
            button = GetComponent<Button>();
            // If lvl7Pase is false, the else branch disables the Button and shows notActiveImage,
            // leaving the level 8 stars as authored.
            if (StaticVariables.lvl7Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl8StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl8StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl8StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl8StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 9 is gated by lvl8Pase, with points from lvl9Points and stars from lvl9StarsGet.
        if (buttonID == 9) {
            lvlPoints.text = StaticVariables.lvl9Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl8Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl9StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl9StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl9StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl9StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 10 is gated by lvl9Pase. For example, lvl9Pase true with lvl10StarsGet 3 shows
        // star1 to star3 and hides all empty images.
        if (buttonID == 10) {
            lvlPoints.text = StaticVariables.lvl10Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl9Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl10StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl10StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl10StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl10StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }

        // Level 11 is gated by lvl10Pase, which is the first two-digit prerequisite in the chain.
        if (buttonID == 11) {
            lvlPoints.text = StaticVariables.lvl11Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl10Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl11StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl11StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl11StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl11StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 12 is gated by lvl11Pase, using lvl12Points and lvl12StarsGet.
        if (buttonID == 12) {
            lvlPoints.text = StaticVariables.lvl12Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl11Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl12StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl12StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl12StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl12StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 13 is gated by lvl12Pase. A star count of 2 shows star1, star2 and starf3.
        if (buttonID == 13) {
            lvlPoints.text = StaticVariables.lvl13Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl12Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl13StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl13StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl13StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl13StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 14 is gated by lvl13Pase, using lvl14Points and lvl14StarsGet.
        if (buttonID == 14) {
            lvlPoints.text = StaticVariables.lvl14Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl13Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl14StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl14StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl14StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl14StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 15 is gated by lvl14Pase. Unlocking follows the chain, so every level from 2 to 14
        // must have its pass flag set for this button to be reachable in normal play.
        if (buttonID == 15) {
            lvlPoints.text = StaticVariables.lvl15Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl14Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl15StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl15StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl15StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl15StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
        // Level 16 is the last level handled and is gated by lvl15Pase. A buttonID of 0, a
        // negative number or anything above 16 matches no block, so nothing in this method runs
        // for it.
        if (buttonID == 16) {
            lvlPoints.text = StaticVariables.lvl16Points.ToString();
            button = GetComponent<Button>();
            if (StaticVariables.lvl15Pase) {
                button.interactable = true;
                notActiveImage.SetActive(false);

                if (StaticVariables.lvl16StarsGet == 0) {
                    starf1.SetActive(true);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                } if (StaticVariables.lvl16StarsGet == 1) {
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(true);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl16StarsGet == 2) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(true);
                } if (StaticVariables.lvl16StarsGet == 3) {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    starf1.SetActive(false);
                    starf2.SetActive(false);
                    starf3.SetActive(false);
                }
            } else {
                button.interactable = false;
                notActiveImage.SetActive(true);
            }
        }
    }
}
