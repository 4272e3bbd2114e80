/*
 * Drives a level-select screen backed by PlayerPrefs integer keys. Start turns the saved keys
 * level1 through level49 into lock or unlock visuals. OnLeft and OnRight page between five chapter
 * objects. Each OnLevelN handler lets a level open only when the key for the level before it
 * equals 1. An accepted choice records its number in LevelCount, hides level selection, shows
 * character selection and reruns charSelect.Start, while OnBackLevel returns to the main menu.
 * This class reads the levelK keys but never writes them.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{
    /// <summary>
    /// Played with PlayOneShot at the start of each click handler, so quick repeated clicks overlap
    /// instead of cutting each other off.
    /// </summary>
    public AudioClip clickSound;
    /// <summary>
    /// Public, but each click handler overwrites it with GetComponent&lt;AudioSource&gt;(), so any
    /// inspector value is replaced on the first click. The sound therefore requires an AudioSource
    /// on this same GameObject.
    /// </summary>
    public AudioSource audioSource;
    /// <summary>
    /// Start indexes slots 0 to 48, and slot i follows key level(i+1), which is the key
    /// OnLevel(i+2) checks, so slot i mirrors whether level i+2 can be entered. A slot is touched
    /// only when its key equals 1, so a shorter array throws IndexOutOfRangeException as soon as a
    /// key past its end is 1.
    /// </summary>
    public GameObject[] locks=new GameObject[49];
    /// <summary>
    /// Works slot for slot with locks: a key equal to 1 hides the lock at that index and shows this
    /// one. Start never does the reverse, so any other value leaves both objects as the scene set
    /// them.
    /// </summary>
    public GameObject[] unlock=new GameObject[49];
    /// <summary>
    /// Panel object that an accepted level handler activates right after hiding LevelSelection; it
    /// is a separate reference from charSelect, the component whose Start gets called.
    /// </summary>
    public GameObject CharacterSelection;
    /// <summary>
    /// Hidden both by an accepted level choice and by OnBackLevel; nothing in this class shows it
    /// again.
    /// </summary>
    public GameObject LevelSelection;
    /// <summary>
    /// MainMenu and MainBg are only ever switched on, by OnBackLevel; no code here hides them.
    /// </summary>
    public GameObject MainMenu;
    public GameObject MainBg;
    /// <summary>
    /// Turned on by OnRight when leaving chapter1 and off by OnLeft when arriving at chapter1; no
    /// other step touches it.
    /// </summary>
    public GameObject leftButton;
    /// <summary>
    /// Mirror of leftButton at the far end: OnRight hides it on arriving at chapter5 and OnLeft
    /// shows it again on leaving chapter5.
    /// </summary>
    public GameObject rightButton;
    /// <summary>
    /// Five pages treated as an ordered row from chapter1 to chapter5. The paging methods act on
    /// the first active page they find, so they step cleanly only while exactly one page is active.
    /// </summary>
    public GameObject chapter1;
    public GameObject chapter2;
    public GameObject chapter3;
    public GameObject chapter4;
    public GameObject chapter5;
    
    /// <summary>
    /// The level handlers call this component's public Start as an ordinary method on every
    /// accepted choice. Unity itself calls Start only once per component, so these later runs come
    /// only from this class.
    /// </summary>
    public CharacterSelection charSelect;
    /// <summary>
    /// Reads the 49 keys one after another. PlayerPrefs.GetInt returns 0 for a key that was never
    /// saved, so on a fresh save no block runs and every lock keeps its scene state. Only the exact
    /// value 1 counts; 2 or -1 act like an absent key.
    /// </summary>
    public void Start()
    {
        // The blocks are independent. With level3 = 1 and level2 = 0, unlock[2] shows while
        // locks[1] is left alone, so level 4 reads as open and level 3 as shut, which matches what
        // OnLevel4 and OnLevel3 decide.
        if (PlayerPrefs.GetInt("level1") == 1)
        {
            locks[0].SetActive(false);
            unlock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level2") == 1)
        {
            locks[1].SetActive(false);
            unlock[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level3") == 1)
        {
            locks[2].SetActive(false);
            unlock[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level4") == 1)
        {
            locks[3].SetActive(false);
            unlock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level5") == 1)
        {
            locks[4].SetActive(false);
            unlock[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level6") == 1)
        {
            locks[5].SetActive(false);
            unlock[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level7") == 1)
        {
            locks[6].SetActive(false);
            unlock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level8") == 1)
        {
            locks[7].SetActive(false);
            unlock[7].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level9") == 1)
        {
            locks[8].SetActive(false);
            unlock[8].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level10") == 1)
        {
            locks[9].SetActive(false);
            unlock[9].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level11") == 1)
        {
            locks[10].SetActive(false);
            unlock[10].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level12") == 1)
        {
            locks[11].SetActive(false);
            unlock[11].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level13") == 1)
        {
            locks[12].SetActive(false);
            unlock[12].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level14") == 1)
        {
            locks[13].SetActive(false);
            unlock[13].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level15") == 1)
        {
            locks[14].SetActive(false);
            unlock[14].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level16") == 1)
        {
            locks[15].SetActive(false);
            unlock[15].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level17") == 1)
        {
            locks[16].SetActive(false);
            unlock[16].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level18") == 1)
        {
            locks[17].SetActive(false);
            unlock[17].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level19") == 1)
        {
            locks[18].SetActive(false);
            unlock[18].SetActive(true);
        }
        // level20 lands on index 19, the slot that matches the gate in OnLevel21.
        if (PlayerPrefs.GetInt("level20") == 1)
        {
            locks[19].SetActive(false);
            unlock[19].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level21") == 1)
        {
            locks[20].SetActive(false);
            unlock[20].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level22") == 1)
        {
            locks[21].SetActive(false);
            unlock[21].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level23") == 1)
        {
            locks[22].SetActive(false);
            unlock[22].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level24") == 1)
        {
            locks[23].SetActive(false);
            unlock[23].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level25") == 1)
        {
            locks[24].SetActive(false);
            unlock[24].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level26") == 1)
        {
            locks[25].SetActive(false);
            unlock[25].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level27") == 1)
        {
            locks[26].SetActive(false);
            unlock[26].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level28") == 1)
        {
            locks[27].SetActive(false);
            unlock[27].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level29") == 1)
        {
            locks[28].SetActive(false);
            unlock[28].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level30") == 1)
        {
            locks[29].SetActive(false);
            unlock[29].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level31") == 1)
        {
            locks[30].SetActive(false);
            unlock[30].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level32") == 1)
        {
            locks[31].SetActive(false);
            unlock[31].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level33") == 1)
        {
            locks[32].SetActive(false);
            unlock[32].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level34") == 1)
        {
            locks[33].SetActive(false);
            unlock[33].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level35") == 1)
        {
            locks[34].SetActive(false);
            unlock[34].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level36") == 1)
        {
            locks[35].SetActive(false);
            unlock[35].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level37") == 1)
        {
            locks[36].SetActive(false);
            unlock[36].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level38") == 1)
        {
            locks[37].SetActive(false);
            unlock[37].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level39") == 1)
        {
            locks[38].SetActive(false);
            unlock[38].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level40") == 1)
        {
            locks[39].SetActive(false);
            unlock[39].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level41") == 1)
        {
            locks[40].SetActive(false);
            unlock[40].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level42") == 1)
        {
            locks[41].SetActive(false);
            unlock[41].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level43") == 1)
        {
            locks[42].SetActive(false);
            unlock[42].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level44") == 1)
        {
            locks[43].SetActive(false);
            unlock[43].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level45") == 1)
        {
            locks[44].SetActive(false);
            unlock[44].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level46") == 1)
        {
            locks[45].SetActive(false);
            unlock[45].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level47") == 1)
        {
            locks[46].SetActive(false);
            unlock[46].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level48") == 1)
        {
            locks[47].SetActive(false);
            unlock[47].SetActive(true);
        }
        // Last block: level49 maps to index 48, the highest index the 49-slot arrays allow. This
        // key gates OnLevel50, and no key for level 50 is read here.
        if (PlayerPrefs.GetInt("level49") == 1)
        {
            locks[48].SetActive(false);
            unlock[48].SetActive(true);
        }

    }
    /// <summary>
    /// Returns from level selection to the main menu. It leaves CharacterSelection and the chapter
    /// pages untouched, so the page showing when the player left is still active on the next visit.
    /// </summary>
    public void OnBackLevel()
    {
        // The component is fetched again on each click instead of once; OnLeft, OnRight and every
        // OnLevelN handler open with this same pair of lines.
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        LevelSelection.SetActive(false);
        MainBg.SetActive(true);
        MainMenu.SetActive(true);


    }
    
     /// <summary>
     /// Moves one page toward chapter1. Pages are tested from chapter2 upward and only the first
     /// active one moves, so with chapter1 showing, no branch matches and the click only plays its
     /// sound. Example: with chapter4 active, chapter4 is hidden, chapter3 is shown and both arrows
     /// stay as they were.
     /// </summary>
     public void OnLeft()
        {
            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(clickSound);
            // activeInHierarchy also needs every parent active, so these tests match only while
            // the chapter objects' parents are showing.
            if (chapter2.activeInHierarchy == true)
            {
                chapter1.SetActive(true);
                chapter2.SetActive(false);
                // chapter1 has no page to its left, so the left arrow goes away here.
                leftButton.SetActive(false);
            }
            else if (chapter3.activeInHierarchy == true)
            {
                chapter3.SetActive(false);
                chapter2.SetActive(true);
            }
            else if (chapter4.activeInHierarchy == true)
            {
                chapter4.SetActive(false);
                chapter3.SetActive(true);
            }
            else if(chapter5.activeInHierarchy==true)
            {
                // Leaving chapter5 makes a page to the right available again, which is why the
                // right arrow returns in this branch only.
                chapter5.SetActive(false);
                chapter4.SetActive(true);
                rightButton.SetActive(true); 
            }
            
        }

        /// <summary>
        /// Moves one page toward chapter5, testing chapter1 to chapter4 in that order; with
        /// chapter5 active no branch matches. Example: from chapter1 it shows chapter2 and the left
        /// arrow, and from chapter2 it shows chapter3 and leaves the arrows alone.
        /// </summary>
        public void OnRight()
        {
            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(clickSound);
            if (chapter1.activeInHierarchy == true)
            {
                chapter1.SetActive(false);
                chapter2.SetActive(true);
                // The only step that shows the left arrow, matching the single step in OnLeft that
                // hides it.
                leftButton.SetActive(true);
            }
            else if (chapter2.activeInHierarchy == true)
            {
                chapter2.SetActive(false);
                chapter3.SetActive(true);
            }
            else if (chapter3.activeInHierarchy == true)
            {
                chapter3.SetActive(false);
                chapter4.SetActive(true);
            }
            else if(chapter4.activeInHierarchy==true)
            {
                chapter4.SetActive(false);
                chapter5.SetActive(true);
                // chapter5 is the last page, so the right arrow is hidden, and only the chapter5
                // branch of OnLeft brings it back.
                rightButton.SetActive(false); 
            }
            
        }



        /// <summary>
        /// The one level handler without a gate, so level 1 opens on any save, including a fresh
        /// one. LevelCount is written before the panels swap, so charSelect.Start, called last,
        /// runs with the new value already saved.
        /// </summary>
        public void OnLevel1()
        {
        
            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(clickSound);
            // Holds the chosen level number counting from 1, not an array index; OnLevel12 stores
            // 12, for example. An accepted choice overwrites it and a refused one leaves it as it
            // was.
            PlayerPrefs.SetInt("LevelCount", 1);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            // Runs after CharacterSelection is active, so its Start executes while that panel is
            // already enabled.
            charSelect.Start();

        }

        /// <summary>
        /// Level N's handler opens only when the key level(N-1) equals 1; here level1 must be 1. On
        /// refusal the click sound still plays, but LevelCount and both panels stay unchanged, so
        /// the player remains on level selection.
        /// </summary>
        public void OnLevel2()
        {

            
            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(clickSound);
            // This is the same key Start reads for locks[0] and unlock[0], so the index 0 visuals
            // and this gate both come from one saved value.
            if (PlayerPrefs.GetInt("level1") == 1)
            {
            PlayerPrefs.SetInt("LevelCount", 2);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
                charSelect.Start();

        }
        }

        public void OnLevel3()
        {

        
            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(clickSound);
            if (PlayerPrefs.GetInt("level2") == 1)
            {
            PlayerPrefs.SetInt("LevelCount", 3);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
                charSelect.Start();

        }
        }

        public void OnLevel4()
        {
        
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
            if (PlayerPrefs.GetInt("level3") == 1)
            {
            PlayerPrefs.SetInt("LevelCount", 4);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
                charSelect.Start();

        }
        }

        public void OnLevel5()
        {
            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(clickSound);
            if (PlayerPrefs.GetInt("level4") == 1)
            {
            PlayerPrefs.SetInt("LevelCount", 5);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
                charSelect.Start();

        }
        }

        public void OnLevel6()
        {

            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(clickSound);
            
            if (PlayerPrefs.GetInt("level5") == 1)
            {
            PlayerPrefs.SetInt("LevelCount", 6);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
                charSelect.Start();

        }
        }

        public void OnLevel7()
        {

            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(clickSound);
            if (PlayerPrefs.GetInt("level6") == 1)
            {
            PlayerPrefs.SetInt("LevelCount", 7);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
                charSelect.Start(); 

        }
        }

        public void OnLevel8()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level7") == 1)
            {
            PlayerPrefs.SetInt("LevelCount", 8);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
                charSelect.Start();

        }
        }

        public void OnLevel9()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level8") == 1)
            {
            PlayerPrefs.SetInt("LevelCount", 9);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
                charSelect.Start();

                        
        }
        }

        /// <summary>
        /// Gates on level9, which Start maps to index 8; an accepted click saves LevelCount 10.
        /// </summary>
        public void OnLevel10()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level9") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 10);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
    }

        public void OnLevel11()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level10") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 11);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();

        }


    }

        public void OnLevel12()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level11") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 12);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();

        }


    }

        public void OnLevel13()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level12") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 13);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();

        }

                 
        }

        public void OnLevel14()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level13") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 14);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
    }

        /// <summary>
        /// Worked trace: with level14 = 1, a click saves LevelCount 15, hides LevelSelection, shows
        /// CharacterSelection and calls charSelect.Start, in that order.
        /// </summary>
        public void OnLevel15()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level14") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 15);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }

    }

        public void OnLevel16()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level15") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 16);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
    }

        public void OnLevel17()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level16") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 17);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }

    }

        public void OnLevel18()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level17") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 18);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }

    }

        public void OnLevel19()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level18") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 19);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }

    }

        public void OnLevel20()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level19") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 20);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }

    }

        public void OnLevel21()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level20") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 21);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }

    }

        public void OnLevel22()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level21") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 22);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
    }

        public void OnLevel23()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level22") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 23);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
    }

        public void OnLevel24()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level23") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 24);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }

    }

        public void OnLevel25()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level24") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 25);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }

    }



        public void OnLevel26()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level25") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 26);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
    }

        public void OnLevel27()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level26") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 27);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
    }

        public void OnLevel28()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level27") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 28);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }

    }

        public void OnLevel29()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level28") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 29);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        /// <summary>
        /// Only the immediately preceding key is checked. A save with level29 = 1 but level28 = 0
        /// still passes here, while OnLevel29 would refuse.
        /// </summary>
        public void OnLevel30()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level29") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 30);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel31()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level30") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 31);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel32()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level31") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 32);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel33()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level32") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 33);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel34()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level33") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 34);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
          }

        public void OnLevel35()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level34") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 35);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel36()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level35") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 36);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel37()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level36") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 37);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel38()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level37") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 38);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel39()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level38") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 39);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        /// <summary>
        /// Checks level39, the key Start maps to locks[38] and unlock[38]; with level39 at 0 the
        /// method ends after the click sound.
        /// </summary>
        public void OnLevel40()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level39") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 40);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
                    
        }

        public void OnLevel41()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level40") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 41);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }
         }

        public void OnLevel42()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level41") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 42);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel43()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level42") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 43);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel44()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level43") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 44);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel45()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level44") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 45);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        public void OnLevel46()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level45") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 46);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }

    }

        public void OnLevel47()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("level46") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 47);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


    }

        public void OnLevel48()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level47") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 48);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


    }

        /// <summary>
        /// Gated by level48, index 47 in Start's arrays; an accepted choice stores 49, one more
        /// than the key number it checked.
        /// </summary>
        public void OnLevel49()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level48") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 49);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


        }

        /// <summary>
        /// Highest handler: it checks level49, the last key Start reads, and saves LevelCount 50.
        /// No code here reads a level50 key, so clearing level 50 changes nothing on this screen.
        /// </summary>
        public void OnLevel50()
        {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clickSound);

        if (PlayerPrefs.GetInt("level49") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 50);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();


        }


    }
 }
