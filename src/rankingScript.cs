/*
 * Shows a ten-row high-score table: Start fills each row from saved PlayerPrefs entries or
 * built-in defaults and formats it into rankText, while Update launches a one-time slide-in
 * animation and returns to the Title scene on any key. Rows appear in stored index order; nothing
 * here sorts them.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class rankingScript : MonoBehaviour
{
	public GUIText[] rankText;

	private int Stage;

	private bool rankAnimFlag;

	public rankingScript()
	{
		Stage = 1;
		rankAnimFlag = true;
	}

	public virtual void Start()
	{
		// Default scores and names stand for any rank whose score key is not saved.
		string[] array = new string[10] { "100000", "80000", "60000", "40000", "20000", "10000", "5000", "3000", "1000", "100" };
		string[] array2 = new string[10] { "AAA", "BBB", "CCC", "DDD", "EEE", "FFF", "GGG", "HHH", "III", "JJJ" };
		ScoreScript.InitScore();
		ScoreScript.PrintScore();
		for (int i = 0; i < 10; i++)
		{
			// Keys are the index followed by a suffix, e.g. "3HScore" and "3HScoreName" for the
			// fourth row; the name is read only when the score key exists.
			if (!PlayerPrefs.HasKey(i + "HScore"))
			{
				continue;
			}
			int @int = PlayerPrefs.GetInt(i + "HScore");
			string @string = PlayerPrefs.GetString(i + "HScoreName");
			// Pads with leading spaces to right-align scores in six characters, e.g. 4200 becomes
			// "  4200"; values above 999999 take no padding and run wider.
			if (@int > 99999)
			{
				array[i] = @int + string.Empty;
			}
			else if (@int > 9999)
			{
				array[i] = " " + @int;
			}
			else if (@int > 999)
			{
				array[i] = "  " + @int;
			}
			else if (@int > 99)
			{
				array[i] = "   " + @int;
			}
			else if (@int > 9)
			{
				array[i] = "    " + @int;
			}
			else
			{
				array[i] = "     " + @int;
			}
			array2[i] = @string;
		}
		// {1, -8} left-aligns the padded score in an eight-character field, and "0{2}" turns Stage
		// 1 into "01".
		rankText[0].text = string.Format("1ST             {0}    {1, -8}          0{2}       20", array2[0], array[0], Stage);
		rankText[1].text = string.Format("2ND            {0}    {1, -8}          0{2}       20", array2[1], array[1], Stage);
		rankText[2].text = string.Format("3RD            {0}    {1, -8}          0{2}       20", array2[2], array[2], Stage);
		rankText[3].text = string.Format("4TH            {0}    {1, -8}          0{2}       20", array2[3], array[3], Stage);
		rankText[4].text = string.Format("5Th            {0}    {1, -8}          0{2}       20", array2[4], array[4], Stage);
		rankText[5].text = string.Format("6TH            {0}    {1, -8}          0{2}       20", array2[5], array[5], Stage);
		rankText[6].text = string.Format("7TH            {0}    {1, -8}          0{2}       20", array2[6], array[6], Stage);
		rankText[7].text = string.Format("8TH            {0}    {1, -8}          0{2}       20", array2[7], array[7], Stage);
		rankText[8].text = string.Format("9TH            {0}    {1, -8}          0{2}       20", array2[8], array[8], Stage);
		rankText[9].text = string.Format("10TH           {0}    {1, -8}          0{2}       20", array2[9], array[9], Stage);
	}

	public virtual void Update()
	{
		// rankAnim clears the flag before its first yield, which runs inside StartCoroutine, so
		// the animation starts only once.
		if (rankAnimFlag)
		{
			StartCoroutine_Auto(rankAnim());
		}
		// Any key leaves for Title at once, even mid-animation.
		if (Input.anyKeyDown)
		{
			Application.LoadLevel("Title");
		}
	}

	public virtual IEnumerator rankAnim()
	{
		float add = 0f;
		rankAnimFlag = false;
		rankText[0].pixelOffset = new Vector2(-1200f, 0f);
		rankText[1].pixelOffset = new Vector2(1200f, 0f);
		rankText[2].pixelOffset = new Vector2(-1200f, 0f);
		rankText[3].pixelOffset = new Vector2(1200f, 0f);
		rankText[4].pixelOffset = new Vector2(-1200f, 0f);
		rankText[5].pixelOffset = new Vector2(1200f, 0f);
		rankText[6].pixelOffset = new Vector2(-1200f, 0f);
		rankText[7].pixelOffset = new Vector2(1200f, 0f);
		rankText[8].pixelOffset = new Vector2(-1200f, 0f);
		rankText[9].pixelOffset = new Vector2(1200f, 0f);
		yield return new WaitForSeconds(1f);
		// Rows start 1200 pixels off alternate sides, wait 1 s, then move 30 pixels per frame; add
		// runs from 0 to 1200 over 41 frames, ending exactly at offset 0, so the slide speed
		// depends on frame rate.
		while (1200f >= add)
		{
			rankText[0].pixelOffset = new Vector2(-1200f + add, 0f);
			rankText[1].pixelOffset = new Vector2(1200f - add, 0f);
			rankText[2].pixelOffset = new Vector2(-1200f + add, 0f);
			rankText[3].pixelOffset = new Vector2(1200f - add, 0f);
			rankText[4].pixelOffset = new Vector2(-1200f + add, 0f);
			rankText[5].pixelOffset = new Vector2(1200f - add, 0f);
			rankText[6].pixelOffset = new Vector2(-1200f + add, 0f);
			rankText[7].pixelOffset = new Vector2(1200f - add, 0f);
			rankText[8].pixelOffset = new Vector2(-1200f + add, 0f);
			rankText[9].pixelOffset = new Vector2(1200f - add, 0f);
			add += 30f;
			yield return null;
		}
	}
}
