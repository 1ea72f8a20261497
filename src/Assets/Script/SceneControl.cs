/*
 * Polls the shared flags to activate the game-over and game scene objects. It wires the share and
 * feedback buttons to EasySDK and exits the app when Escape is released twice within two seconds.
 */
using UnityEngine;
using System.Collections;

public class SceneControl : MonoBehaviour 
{

	public GameObject GameOver;
	public GameObject GameScene;
	private int escTimes;
 	public tk2dUIItem share;
	public tk2dUIItem fankui;

	void Start () {
	}



	void OnEnable()
	{
		share.OnClick += share_OnClick;
		fankui.OnClick += fankui_OnClick;
	}
	void OnDisable() 
	{
		share.OnClick -= share_OnClick;
		fankui.OnClick -= fankui_OnClick;
	}
	void share_OnClick() 
	{
		// The share text includes the best score that Gameover saved.
		EasySDK.CallShare ("哈哈哈哈！我在狂欢节射击中得了"+Gameover.HighestScores+"分，快来挑战我把");
	}

	void fankui_OnClick() 
	{
		EasySDK.CallFeedBack ();
	}

	void Update () 
	{
		if (Timebar.istimeover) 
		{
			GameOver.SetActive(true);

		}

		if (UIManage.isgamestart)
		{
			GameScene.SetActive(true);
		}

		if (Input.GetKeyUp (KeyCode.Escape)) //判断是否在这一帧内按下"esc"键（很重要的函数）
		{
			
			// Each release starts its own two-second reset coroutine. The count is cleared two
			// seconds after the first release, so a second release must come within that window to
			// reach 2.
			escTimes++;
			StartCoroutine("resetTimes");
			if(escTimes>=2)
			{
				EasySDK.CallExit();
			} 
		}
	}

	IEnumerator resetTimes ()
	{
		yield return new WaitForSeconds(2f);
		escTimes = 0;
	}
}
