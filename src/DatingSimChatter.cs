/*
 * Runs a linear visual-novel conversation by switching GameObjects on and off, with one integer
 * step counter choosing which character image, dialogue line object and reply buttons are active.
 * Start shows step 1, and each call to NextLine, made directly or through LeftButton, advances the
 * counter and runs the block that matches its new value. Theodore jumps into a separate 100-series
 * branch that rejoins the main path at step 3. DisableImg and DisableLines run before each new
 * image or line is shown, so the newly enabled one is the only one of its set left active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DatingSimChatter : MonoBehaviour
{

public string CharacterName;
public float UWURate;

public Text CharacterText;
 
 /// <summary>
 /// Label Text of whichever reply button was configured last, found on that button's first child.
 /// Each step looks it up again before writing to it.
 /// </summary>
 private Text ButtonText;
 
 /// <summary>
 /// Values 1–7 are the main path and 100–105 the Theodore branch. Values past 7 match no block, so
 /// further NextLine calls only keep incrementing the counter.
 /// </summary>
 private int currentLine = 1;  //Determines what current line is pre-set to play.
 
 
 
 public GameObject back1;
 public GameObject Music;
 public GameObject Grime;
 
 /// <summary>
 /// LeftButton checks this flag: while it is true, pressing that button plays the Giggle sound
 /// instead of advancing. Start sets it to true.
 /// </summary>
 private bool Giggleable;
 
 public GameObject Options;
 public GameObject SpecialOptions;
 
 
 
 
 public int AlvinScene;
 public int SimonScene;
 public int TheoScene;
 
 public int BelowAreCharactersLines;

 public GameObject Starterline;
 public GameObject Starterline2;
 public GameObject Starterline3;
 
 public GameObject TheoLine1;
 public GameObject TheoLine2;
 public GameObject TheoLine3;
 
 public GameObject SimonLine1;
 
 public GameObject AlvinLine1;
 
 public GameObject AggylineFinal;

 public GameObject Romanceline1;
 public GameObject RomanceLine2;
 public GameObject RomanceLine3;

 public GameObject SexLine;

 public int BelowArePlayerLines;
 
 public string RomT1_1;
 public string RomT1_2;
 public string RomT1_3;
 public string RomT1_4;
 public string RomT1_5;
 
 public string Rom0_1;
 public string Rom0_2;
 public string Rom0_3;
 
 public string Rom1_1;
 public string Rom1_2;
 public string Rom1_3;
 
 public string Rom3_1;
 public string Rom3_2;
 public string Rom3_3;
 
 public GameObject StarterImg;
 public GameObject TheoImg;
 public GameObject SimonImg;
 public GameObject AlvinImg;
 public GameObject AlvinCrewImg;
 public GameObject Button1;
 public GameObject Button2;
 public GameObject ButtonSpecial;
 public GameObject Button3;
 
 public AudioSource Giggle;
 
 public Animator Panel;
 

/// <summary>
/// Sets up step 1: the starter image and line, and a single reply button labelled Rom0_1. It also
/// shows the background with its Animator paused, turns music off and Grime on, and disables the
/// Panel Animator. SexxyTime later reverses those last settings.
/// </summary>
void Start()
{    
    
    DisableLines();
    DisableImg();
    
    Options.SetActive(true);
    SpecialOptions.SetActive(false);
    
    StarterImg.SetActive(true);
    DisableLines();
    Starterline.SetActive(true);
    Button1.SetActive(false);
    Button2.SetActive(true);
    Button3.SetActive(false);
    ButtonSpecial.SetActive(false);
    // The label is read from the button's first child, so each reply button must keep its Text
    // component on child index 0.
    ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
    ButtonText.text = Rom0_1;
    
    back1.SetActive(true);
    
    back1.GetComponent<Animator>().enabled = false;
    
    Music.SetActive(false);
    Grime.SetActive(true);
    
    Giggleable = true;
    
    Panel.enabled = false;
    
}

 /// <summary>
 /// Switches to the first step of the Theo branch. Setting the counter to 100 makes the next
 /// NextLine call land on 101 rather than on the main path.
 /// </summary>
 public void Theodore()
 {
    DisableImg();
    TheoImg.SetActive(true);
    DisableLines();
    TheoLine1.SetActive(true);
    Button1.SetActive(false);
    Button2.SetActive(true);
    Button3.SetActive(false);
    ButtonSpecial.SetActive(false);
    ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
    ButtonText.text = RomT1_1;
    currentLine = 100;
 }

 
 /// <summary>
 /// When Giggleable is false, this advances exactly as NextLine does.
 /// </summary>
 public void LeftButton()
 {
     if(Giggleable == true){
         Giggle.Play();
     }
     else{
         NextLine();
     }
 }
 
/// <summary>
/// Increments the counter, then tests it against every step with separate if statements rather than
/// else-if. A block that rewrites the counter can therefore trigger a later block in the same call.
/// </summary>
public void NextLine()
{
    currentLine = currentLine + 1;
   
   
    if (currentLine == 101) 
    {
        DisableImg();
        TheoImg.SetActive(true);
        DisableLines();
        TheoLine2.SetActive(true);
        Button1.SetActive(false);
        Button2.SetActive(true);
        Button3.SetActive(false);
        ButtonSpecial.SetActive(false);
        ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = RomT1_2;
        // Music is switched off at step 101 and back on at step 102.
        Music.SetActive(false);
    }
    if (currentLine == 102) 
    {
        DisableImg();
        SimonImg.SetActive(true);
        DisableLines();
        SimonLine1.SetActive(true);
        Button1.SetActive(false);
        Button2.SetActive(true);
        Button3.SetActive(false);
        ButtonSpecial.SetActive(false);
        ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = RomT1_3;
        Music.SetActive(true);
    }
    if (currentLine == 103) 
    {
        DisableImg();
        AlvinImg.SetActive(true);
        DisableLines();
        AlvinLine1.SetActive(true);
        Button1.SetActive(false);
        Button2.SetActive(true);
        Button3.SetActive(false);
        ButtonSpecial.SetActive(false);
        ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = RomT1_4;
    }
    if (currentLine == 104) 
    {
        DisableImg();
        TheoImg.SetActive(true);
        DisableLines();
        TheoLine3.SetActive(true);
        Button1.SetActive(false);
        Button2.SetActive(true);
        Button3.SetActive(false);
        ButtonSpecial.SetActive(false);
        ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = RomT1_5;
    }
    // Leaving the Theo branch: a call made at step 104 increments the counter to 105, which is
    // reset to 3. Because the step-3 test comes later in this method, that same call shows the
    // step-3 choice immediately.
    if (currentLine == 105) 
    {
        currentLine = 3;
    }
    
   
    if (currentLine == 2) 
    {
        DisableImg();
        StarterImg.SetActive(true);
        DisableLines();
        Starterline2.SetActive(true);
        Button1.SetActive(false);
        Button2.SetActive(true);
        Button3.SetActive(false);
        ButtonSpecial.SetActive(false);
        ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = Rom0_2;
    }
    
    if (currentLine == 3)
    {
        DisableImg();
        AlvinCrewImg.SetActive(true);
        DisableLines();
        Starterline3.SetActive(true);
        Button1.SetActive(true);
        Button2.SetActive(true);
        Button3.SetActive(false);
        ButtonSpecial.SetActive(true);
        // ButtonText is pointed at each of the three visible buttons in turn and ends on
        // ButtonSpecial's label.
        ButtonText = Button1.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = Rom1_1;
        ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = Rom1_2;
        ButtonText = ButtonSpecial.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = Rom1_3;
        
        // Reaching step 3 from either path starts the background animation and the music change.
        SexxyTime();
    }
    
    if (currentLine == 4)
    {
        DisableImg();
        AlvinCrewImg.SetActive(true);
        DisableLines();
        AggylineFinal.SetActive(true);
        Button1.SetActive(false);
        Button2.SetActive(true);
        Button3.SetActive(false);
        ButtonSpecial.SetActive(false);
        ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
        // Steps 4 and 5 both label the button with Rom0_3.
        ButtonText.text = Rom0_3;
    }
    if (currentLine == 5)
    {
        DisableImg();
        SimonImg.SetActive(true);
        DisableLines();
        Romanceline1.SetActive(true);
        Button1.SetActive(false);
        Button2.SetActive(true);
        Button3.SetActive(false);
        ButtonSpecial.SetActive(false);
        ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = Rom0_3;
    }
    if (currentLine == 6)
    {
        DisableImg();
        TheoImg.SetActive(true);
        DisableLines();
        RomanceLine2.SetActive(true);
        Button1.SetActive(false);
        Button2.SetActive(true);
        Button3.SetActive(false);
        ButtonSpecial.SetActive(false);
        ButtonText = Button2.transform.GetChild(0).gameObject.GetComponent<Text>();
        ButtonText.text = Rom0_1;
    }
    
    
    // Last step: Options is hidden and SpecialOptions shown. DisableLines is not called here, so
    // the line object from step 6 stays active.
    if(currentLine == 7)
    {
        DisableImg();
        AlvinCrewImg.SetActive(true);
        Options.SetActive(false);
        SpecialOptions.SetActive(true);
    }
    
}
 
 /// <summary>
 /// Hides all five character images so the caller can enable exactly one.
 /// </summary>
 public void DisableImg()
 {
     StarterImg.SetActive(false);
     TheoImg.SetActive(false);
     SimonImg.SetActive(false);
     AlvinImg.SetActive(false);
     AlvinCrewImg.SetActive(false);
 }
 
/// <summary>
/// Starts the background Animator and schedules back1 to be hidden 1.9 seconds later. It also turns
/// music on and Grime off, enables the Panel Animator and shows the crew image. Step 3 has already
/// enabled AlvinCrewImg, so repeating that here changes nothing on that path.
/// </summary>
public void SexxyTime()
{
    back1.GetComponent<Animator>().enabled = true;
    
    StartCoroutine(HideBack1Later());
    Music.SetActive(true);
    Grime.SetActive(false);
    Panel.enabled = true;
    DisableImg();
    AlvinCrewImg.SetActive(true);
}

/// <summary>
/// Waits 1.9 seconds of scaled game time, then deactivates back1. As a coroutine it runs on this
/// component and stops if the object is disabled or destroyed first.
/// </summary>
IEnumerator HideBack1Later()
    {
        yield return new WaitForSeconds(1.9f);
        back1.SetActive(false);
    }
 
 /// <summary>
 /// Each of these three methods loads the scene whose build index is set in the inspector for that
 /// character.
 /// </summary>
 public void Alvin()
 {
     SceneManager.LoadScene(AlvinScene);
 }
 public void Simon()
 {
     SceneManager.LoadScene(SimonScene);
 }
 public void Theo()
 {
     SceneManager.LoadScene(TheoScene);
 }

 
 /// <summary>
 /// Hides all thirteen dialogue line objects so the caller can enable a single one.
 /// </summary>
 public void DisableLines()
 {
     Starterline.SetActive(false);
     Starterline2.SetActive(false);
     Starterline3.SetActive(false);
     TheoLine1.SetActive(false);
     TheoLine2.SetActive(false);
     TheoLine3.SetActive(false);
     SimonLine1.SetActive(false);
     AlvinLine1.SetActive(false);
     AggylineFinal.SetActive(false);
     Romanceline1.SetActive(false);
     RomanceLine2.SetActive(false);
     RomanceLine3.SetActive(false);
     SexLine.SetActive(false);
 }
 
 }
