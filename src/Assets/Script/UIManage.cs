/*
 * Start-button handler. It sets the shared flag that other scripts poll to allow shooting and show
 * the game scene. It then sends both titles, the start button and the background out along their
 * exit paths and hides the feedback, sound and share buttons.
 */
using UnityEngine;

public class UIManage : MonoBehaviour 
{
	public tk2dUIItem StartGame;
	public GameObject Title1;
	public GameObject Title2;
	public GameObject BG2;
	public GameObject fankui;
	public GameObject share;
	public GameObject sound;
	public static bool isgamestart = false;

	void Start () 
	{
		
	}
	void OnEnable()
	{
		StartGame.OnClick += Start_OnClick;
	}
	void OnDisable() 
	{
		StartGame.OnClick -= Start_OnClick;
	}

	void Start_OnClick() 
	{
		isgamestart = true;
		Title1.GetComponent<Title1>().Title1Back();
		// Called after Title1Back, so it only stops a shake that has not yet begun.
		Title1.GetComponent<Title1>().StopShake();
		Title2.GetComponent<Title2>().Title2Back();
		Title2.GetComponent<Title2>().StopShake();
		StartGame.GetComponent<StartButton>().StartButtonBack();
		BG2.GetComponent<BG2>().BG2Back();
		fankui.SetActive(false);
		sound.SetActive(false);
		share.SetActive(false);




	}

	void Update () 
	{
		
	}
	
}
