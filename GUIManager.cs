/*
 * Drives menu navigation with a stack of panel objects, starting with the first panel. Each open
 * method hides the top panel, then pushes and shows its own panel. btnBack pops and hides the top
 * panel, then shows the one below it again.
 */
using UnityEngine;
using System.Collections;
using Prime31;
using Prime31.WinPhoneAdMob;
using System.Collections.Generic;

public class GUIManager : MonoBehaviour {

	public GameObject[] panels;
	
	private Stack<GameObject> navPanel = new Stack<GameObject>();
	
	public void moreGamesButton() {
		Application.OpenURL("http://www.moregames.example");
	}

	// Use this for initialization
	void Start ()
	{
		navPanel.Push(panels[0]);
	}
	
	// Update is called once per frame
	void Update () {
	// Escape quits the application from any panel instead of going back.
	if(Input.GetKeyDown(KeyCode.Escape))
	{
			 Application.Quit();
	}
	}
	
	void OnEnable()
	{
	}
	
	public void btnBack()
	{
		navPanel.Pop().SetActive(false);
		showCurrentPanel();
	}

	public void  hideCurrentPanel()
	{
		navPanel.Peek().SetActive(false);
	}
	public void showCurrentPanel()
	{
		navPanel.Peek().SetActive(true);
	}
	public void openCarSelectScreen()
	{
		hideCurrentPanel();
		navPanel.Push(panels[1]);
		showCurrentPanel();
	}
	
	public void openLevelSelect()
	{
		hideCurrentPanel();
		navPanel.Push(panels[2]);
		showCurrentPanel();
		
		// Opening level select also shows an interstitial ad through the Ads instance.
		Ads.Instance.showInterstitial();
	}
	
	public void openLevelDetails()
	{
		hideCurrentPanel();
		navPanel.Push(panels[3]);
		showCurrentPanel();
	}
}
