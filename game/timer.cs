/*
 * Counts down a per-level timer and shows it as minutes and seconds. Update picks one of four
 * countdowns by the loaded scene index, 2 through 5, lowers it by frame time, formats it, and
 * writes it to the attached GUIText while it is not negative. OnGUI then draws the cock texture at
 * the top right, with a label of a leading 0 followed by the GUIText's text.
 */
using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour
{
	/// <summary>
	/// Starting seconds for scene 2; the next three fields serve scenes 3, 4 and 5.
	/// </summary>
	public  float timeLeft1 = 180f;

	public  float timeLeft2 = 120f;

	public  float timeLeft3 = 90f;

	public  float timeLeft4 = 60f;

	/// <summary>
	/// minutes, seconds and str hold boxed values, which the casts to float and string in Update
	/// unbox.
	/// </summary>
	public object minutes = null;

	public Texture cock = null;

	public object seconds = null;

	public object str = null;

	public GUISkin skin = null;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Application.loadedLevel == 2)
		{
			timeLeft1 -= Time.deltaTime;
			minutes = Mathf.Floor(timeLeft1 / 60f);
			// At 125.7 s this gives 2 and 5, which shows as "2:05".
			seconds = Mathf.Floor(timeLeft1 % 60f);
			str = minutes.ToString() + ":" + ((float)seconds).ToString("00");
			// Below zero the GUIText keeps its last value, but str keeps updating; the label shows
			// the GUIText.
			if (timeLeft1 >= 0f)
			{
				GetComponent<GUIText>().text = (string)str;
			}
		}
		if (Application.loadedLevel == 3)
		{
			timeLeft2 -= Time.deltaTime;
			minutes = Mathf.Floor(timeLeft2 / 60f);
			seconds = Mathf.Floor(timeLeft2 % 60f);
			str = minutes.ToString() + ":" + ((float)seconds).ToString("00");
			if (timeLeft2 >= 0f)
			{
				GetComponent<GUIText>().text = (string)str;
			}
		}
		if (Application.loadedLevel == 4)
		{
			timeLeft3 -= Time.deltaTime;
			minutes = Mathf.Floor(timeLeft3 / 60f);
			seconds = Mathf.Floor(timeLeft3 % 60f);
			str = minutes.ToString() + ":" + ((float)seconds).ToString("00");
			if (timeLeft3 >= 0f)
			{
				GetComponent<GUIText>().text = (string)str;
			}
		}
		if (Application.loadedLevel == 5)
		{
			timeLeft4 -= Time.deltaTime;
			minutes = Mathf.Floor(timeLeft4 / 60f);
			seconds = Mathf.Floor(timeLeft4 % 60f);
			str = minutes.ToString() + ":" + ((float)seconds).ToString("00");
			if (timeLeft4 >= 0f)
			{
				GetComponent<GUIText>().text = (string)str;
			}
		}
	}

	public virtual void OnGUI()
	{
		if (skin)
		{
			GUI.skin = skin;
		}
		GUI.DrawTexture(new Rect(Screen.width * 0.81f, 0f, Screen.width * 0.2f, Screen.height * 0.07f), cock);
		// With the text "2:05" the label reads "02:05", drawn in the skin's second custom style.
		GUI.Label(new Rect(Screen.width * 0.926f, Screen.width * 0.006f, Screen.width * 0.2f, Screen.height * 0.07f), "0" + GetComponent<GUIText>().text, skin.customStyles[1]);
	}

	public virtual void Main()
	{
	}
}
