/*
 * Captures the bottom-left 800x600 pixels of the rendered frame once, after a mouse release in the
 * final scene, saves them as a PNG in the user's Pictures folder, then shows the capture
 * full-screen through OnGUI. The shot flag, set only after the file is written, blocks further
 * captures and switches OnGUI to drawing the capture.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;


public class ScreenCapture : MonoBehaviour
{
	Texture2D screenCap;
	Texture2D border;
	GamemanagerScript gm;
	bool shot;
	public GameObject textPrint;
	public GameObject ButtonBack;
	string namefile;
	private Scene activescene;


	void Start()
	{
		gm = GameObject.Find("GameManager").GetComponent<GamemanagerScript>();
		activescene = SceneManager.GetActiveScene();
		textPrint.SetActive(false);
		ButtonBack.SetActive(false);
		screenCap = new Texture2D(800,600,TextureFormat.RGB24, false);
		border = new Texture2D(2,2,TextureFormat.ARGB32,false);
		border.Apply();
		Debug.Log("Camera On");
		// The leading slash lets this name be appended straight to the Pictures folder path; the
		// stored player name and timestamp are part of the name.
		namefile = "/QuizzSangueCertificado.png"+PlayerPrefs.GetString("nome") + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".png";
	}

	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Mouse0) && shot == false && activescene.name == "TelaFinalCapacitacao" && gm.clickresp ==0)
		{
			Debug.Log("reconheceu P");
			StartCoroutine("Capture");
			Debug.Log("Comecou corotine");
		}
	}

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(400,600,300,2),border);
		GUI.DrawTexture(new Rect(400,0,300,2),border);
		GUI.DrawTexture(new Rect(0,300,2,200),border);
		GUI.DrawTexture(new Rect(800,300,2,200),border);

		if(shot == true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),screenCap,ScaleMode.ScaleToFit,true);
		}
	}

	IEnumerator Capture()
	{
		// Waiting for the end of the frame lets ReadPixels read the fully rendered frame.
		yield return new WaitForEndOfFrame();
		screenCap.ReadPixels(new Rect(0,0,800,600),0,0);
		screenCap.Apply();
		byte [] bytes = screenCap.EncodeToPNG();
		System.IO.File.WriteAllBytes(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)+namefile,bytes);
		shot = true;
	}



}
