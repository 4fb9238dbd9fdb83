/*
 * Draws the app's immediate-mode interface, choosing a screen on every OnGUI pass from the static
 * FenechkaMain.ProgramState: state 0 is a scrollable page of store buttons, 1 is the knot editing
 * toolbar, 2 and 3 share a confirm or cancel bar, and 4 asks whether to exit. Button presses are
 * not handled here but sent by SendMessage to handlers on the same GameObject. A status message is
 * shown in state 1 while a seven second timer, set by SetMessage and counted down in Update, is
 * still positive.
 */
using System;
using UnityEngine;

[Serializable]
public class MainGUI : MonoBehaviour{
	
	public string messageText;
	public float messageTimer ;
	
	public Rect MainMenuRect;
	public Rect SecondaryMenuRect;
	
	
	public int ButtonsWidth;
	public int ButtonsHeight;
	public int ButtonsBigSize;
	public Rect CurrButtonRect;
	
	public int Margin;
	public int Margin2X;
	
	public Color TextColor ;
	
	

	public GUISkin guiFen ;
	public GUISkin guiScreenButton ;
	public GUISkin guiGarrenor ;
	public GUISkin guiFenechka ;
	public GUISkin guiNormalPattern ;
	public GUISkin guiOptions ;
	
	public FenechkaMain GameMNG ;
	public FenechkaClass Fen;
	
    public Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// The argument is cast to string, so passing any other type throws InvalidCastException.
	/// </summary>
	public virtual void SetMessage ( 
		object _msg
	){
		messageText = ((string)(_msg));
		messageTimer = 7f;
	}
	
	/// <summary>
	/// Layout is computed from the current screen size and is only called from Start, so later
	/// resolution changes keep the old rects; for 720x1280, MainMenuRect is (5, 5, 710, 1270).
	/// </summary>
	public virtual void initScreen (
	){
		
		Margin = 5;
		Margin2X = (Margin * 2);
		// Screen.height / 3 is integer division, so a 1280 px height gives 426, then y = 421 and
		// height = 416.
		SecondaryMenuRect = new Rect( Margin , (Screen.height / 3)  - Margin , Screen.width - Margin2X , ((Screen.height / 3) - Margin2X) );
		MainMenuRect = new Rect( Margin , Margin , (Screen.width - Margin2X) , (Screen.height - Margin2X) );
		ButtonsWidth = 54;
		ButtonsHeight = 54;
		ButtonsBigSize = 100;
	}
	
	public virtual void Start (
	){
		initScreen (	) ;
	
		// Lookups by type name return null if the component is not on this GameObject.
		GameMNG = ((FenechkaMain)(GetComponent("FenechkaMain")));
		Fen = ((FenechkaClass)(GetComponent("FenechkaClass")));
		
		messageText = string.Empty ;
		messageTimer = 0;
		
		// A grey of about 0.624 per channel, restored as contentColor after the green and red
		// buttons.
		TextColor = new Color((159f / 255f), (159f / 255f), (159f / 255f), 1);
	}
	
	public virtual void Update (
	){
		// The timer may end slightly below zero; readers only test it against zero.
		if ((messageTimer > 0)) {
			messageTimer -= Time.deltaTime;
		}
	}
	
	public virtual void OnGUI (
	){
		GUI.skin = guiFen ;		
		if ((FenechkaMain.ProgramState == 0)) {
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
			// Content is 40 px narrower than the screen to leave room for the vertical scrollbar,
			// which is always shown, and 2000 px tall regardless of how many buttons follow.
			scrollPosition = GUI.BeginScrollView( new Rect(0,0,Screen.width,Screen.height),scrollPosition, new Rect(0, 0, (Screen.width - 40), 2000), false, true);
			int storeButtonsOffset = 50;
			// Buttons stack downward by ButtonsBigSize + Margin2X, so with the defaults they sit
			// at y 50, 160, 270 and 380, and the confirm button at 490.
			Rect mRect = new Rect(storeButtonsOffset, storeButtonsOffset, ButtonsBigSize, ButtonsBigSize);
			if (GUI.Button(mRect, string.Empty, guiFen.customStyles[3])) {
				Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
			}
			mRect.x = storeButtonsOffset;
			mRect.y = (mRect.y + (ButtonsBigSize + Margin2X));
			if (GUI.Button(mRect, string.Empty, guiFen.customStyles[5])) {
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fenechka");
			}
			mRect.x = storeButtonsOffset;
			mRect.y = (mRect.y + (ButtonsBigSize + Margin2X));
			if (GUI.Button(mRect, string.Empty, guiFen.customStyles[4])) {
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.normalpattern");
			}
			mRect.x = storeButtonsOffset;
			mRect.y = (mRect.y + (ButtonsBigSize + Margin2X));
			if (GUI.Button(mRect, string.Empty, guiFen.customStyles[6])) {
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.alphapattern");
			}
			
			mRect.y = (mRect.y + (ButtonsBigSize + Margin2X));
			GUI.contentColor = Color.green;
			if (GUI.Button(new Rect((Screen.width / 2) - (ButtonsWidth / 2), mRect.y, ButtonsWidth, ButtonsHeight), "√")) {
				// SendMessage reaches every MonoBehaviour on this GameObject that has
				// SetProgramState; with no receiver Unity logs an error.
				SendMessage("SetProgramState", 1);
			}
			GUI.EndScrollView();
		} else if ((FenechkaMain.ProgramState == 1)) {
			GUI.contentColor = TextColor;
			GUI.BeginGroup(MainMenuRect);
			// кнопки гориз узлов
			CurrButtonRect = new Rect( 0, 0 , ButtonsWidth , ButtonsHeight ) ;
			GUI.Label (CurrButtonRect,"↔" );
			CurrButtonRect.x = (CurrButtonRect.x + 60);
			if (GUI.Button( CurrButtonRect , "+" )) {
				SendMessage("Add1KnotHor");
			}
			// удалить кнопочку 
			CurrButtonRect.x = (CurrButtonRect.x + (CurrButtonRect.width + Margin2X));
			if (GUI.Button( CurrButtonRect , "-" )) {
				SendMessage("RemKnotHor");
			}
			CurrButtonRect.x = (CurrButtonRect.x + (CurrButtonRect.width + Margin2X));
			if (GUI.Button( CurrButtonRect , string.Empty, guiFen.customStyles[0] )) {
				SendMessage("CaptureScreen");
			}
			// кнопки верт узлов
			CurrButtonRect = new Rect( 0, ButtonsHeight + Margin  , ButtonsWidth, ButtonsHeight);
			GUI.Label (CurrButtonRect,"↕" );
			CurrButtonRect.x = (CurrButtonRect.x + 60);
			if (GUI.Button( CurrButtonRect , "+" )) {
				SendMessage("Add1KnotVer");
			}
			CurrButtonRect.x = (CurrButtonRect.x + (CurrButtonRect.width + Margin2X));
			if (GUI.Button( CurrButtonRect , "-" )) {
				SendMessage("RemKnotVer");
			}
			CurrButtonRect.x = (CurrButtonRect.x + (CurrButtonRect.width + Margin2X));
			if (GUI.Button(CurrButtonRect, string.Empty, guiFen.customStyles[1])) {
				SendMessage("SetProgramState", 0);
			}
			if ((messageTimer > 0)) {
				//СООБЩЕНИЕ
				CurrButtonRect.x = 0;
				// With the defaults the message sits at y 118, just under both rows.
				CurrButtonRect.y = (2 * (ButtonsHeight + Margin));
				CurrButtonRect.height = 200;
				CurrButtonRect.width = MainMenuRect.width;
				GUI.Label (CurrButtonRect,messageText , guiFen.customStyles[2] );
			}
			GUI.EndGroup();
		} else if (((FenechkaMain.ProgramState == 2) || (FenechkaMain.ProgramState == 3))) {
			//Menu Edit Area
			GUI.skin = guiFen;
			GUI.BeginGroup(MainMenuRect);
			// кнопки
			CurrButtonRect = new Rect( (Screen.width / 2) - 50 , (Screen.height - 150 ), ButtonsWidth, ButtonsHeight);
			GUI.contentColor = Color.green;
			if (GUI.Button(CurrButtonRect, "√")) {
				SendMessage("SetProgramState", 1);
			}
			GUI.contentColor = Color.red;
			CurrButtonRect.x = (CurrButtonRect.x + (CurrButtonRect.width + Margin2X));
			if (GUI.Button( CurrButtonRect , "✖" )) {
				// The cancel message depends on which of the two states is active, and both paths
				// then return to state 1.
				if ((FenechkaMain.ProgramState == 2)) {
					SendMessage("CancelColorAdd");
				} else {
					SendMessage("CancelColorChange");
				}
				SendMessage("SetProgramState", 1);
			}
			GUI.contentColor = TextColor;
			GUI.EndGroup();
		} else if ((FenechkaMain.ProgramState == 4)) {
			//Menu Exit GUI
			GUI.skin = guiFen;
			GUI.BeginGroup(MainMenuRect);
			GUI.Label( new Rect(0, 0, Screen.width, Screen.height ), "Exit?" );
			CurrButtonRect = new Rect( (Screen.width / 2) - 50 , (Screen.height / 2) + 100 , ButtonsWidth, ButtonsHeight);
			GUI.contentColor = Color.green;
			if (GUI.Button( CurrButtonRect, "√")) {
				// Application.Quit has no effect when running inside the editor.
				Application.Quit();
			}
			GUI.contentColor = Color.red;
			CurrButtonRect.x = (CurrButtonRect.x + (CurrButtonRect.width + Margin2X));
			if (GUI.Button( CurrButtonRect, "✖" )) {
				SendMessage("SetProgramState" , 1);
			}
			GUI.contentColor = TextColor;
			GUI.EndGroup();
		}
	}
}
