/*
 * Plays back the elapsed time of the run that just finished as a count-up on sprite digits, and
 * records a new best. Start reads the shared stopwatch, compares its whole seconds with the stored
 * high score, then schedules the first tick. From there Waitscript, CountUp and DisplayCount call
 * one another in a loop, one tick per second of the run, until secondsLeft reaches zero. The digit
 * counters and allow flags are the shared state, and each higher digit is drawn only once the
 * digit below it has first rolled over.
 */
using UnityEngine;
using System.Collections;

public class Scorekeeper : MonoBehaviour
{
	
	public int numSeconds;
	public int numTenSeconds;
	public int numMinutes;
	public int numTenMinutes;
	public int secondsLeft;
	public int minutesLeft;
	public int tenMinutesLeft;
	public bool allowTenSeconds;
	public bool allowMinutes;
	public bool allowTenMinutes;
	public GameObject SecondsObj;
	public GameObject tenSecondsObj;
	public GameObject ColonObj;
	public GameObject MinutesObj;
	public GameObject tenMinutesObj;
	public Sprite One;
	public Sprite Two;
	public Sprite Three;
	public Sprite Four;
	public Sprite Five;
	public Sprite Six;
	public Sprite Seven;
	public Sprite Eight;
	public Sprite Nine;
	public Sprite Zero;
	public Sprite Colon;
	public static bool highScore;
	public AudioClip TaDa;
	public AudioClip Click;
	
	void Awake()
	{
		// Requests an interstitial ahead of time at the default location, so one can be ready when
		// asked for later.
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}

	void Start()
	{
		// This is the whole run in seconds, not the seconds part of the clock. It is both the
		// score and the number of ticks the count-up makes; for example, 75 s gives 75 ticks
		// ending on 1:15.
		secondsLeft = (int)PlayerInteraction.stopwatch.Elapsed.TotalSeconds;
		minutesLeft = PlayerInteraction.stopwatch.Elapsed.Minutes;
		tenMinutesLeft = minutesLeft / 10;
		// GetInt yields 0 when the key is missing, so any run of at least one second sets the
		// first high score.
		if (secondsLeft > PlayerPrefs.GetInt("High Score"))
		{
			highScore = true;
			audio.clip = TaDa;
			if (SFXToggle.toggleSFX)
				audio.Play();
			PlayerPrefs.SetInt("High Score", secondsLeft);
		}
		else
			highScore = false;
		// The stopwatch is reset only after its value has been copied into secondsLeft, and the
		// first tick comes 1.2 s later.
		StartCoroutine(Waitscript(1.2f));
		PlayerInteraction.stopwatch.Reset();
	}
	
	void Update()
	{

	}

	/// <summary>
	/// Adds one second to the digit counters like an odometer: the ones wrap 9→0, the tens wrap 5→0
	/// (60 seconds per minute), and the minutes wrap 9→0 into the ten-minutes digit. Each first
	/// wrap sets the allow flag that lets the next digit be drawn. Decrementing secondsLeft is what
	/// ends the loop in Waitscript.
	/// </summary>
	void CountUp()
	{
		audio.clip = Click;
		if (SFXToggle.toggleSFX)
			audio.Play();
		if (numSeconds != 9)
			numSeconds++;
		else 
		{
			allowTenSeconds = true;
			numSeconds = 0;
			if (numTenSeconds < 5)
				numTenSeconds++;
			else
			{
				allowMinutes = true;
				numTenSeconds = 0;
				if (numMinutes != 9)
					numMinutes++;
				else
				{
					numMinutes = 0;
					allowTenMinutes = true;
					numTenMinutes++;
				}
			}
		}
		secondsLeft--;
		DisplayCount();
	}

	/// <summary>
	/// Sets each enabled digit's sprite from its counter, then schedules the next tick, which is
	/// how the count-up keeps going. A counter outside 0–9 matches no case and leaves that sprite
	/// unchanged.
	/// </summary>
	void DisplayCount()
	{
		switch (numSeconds)
		{
		case 0:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = Zero;
			break;
		case 1:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = One;
			break;
		case 2:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = Two;
			break;
		case 3:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = Three;
			break;
		case 4:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = Four;
			break;
		case 5:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = Five;
			break;
		case 6:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = Six;
			break;
		case 7:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = Seven;
			break;
		case 8:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = Eight;
			break;
		case 9:
			SecondsObj.GetComponent<SpriteRenderer>().sprite = Nine;
			break;
		}
		
		if (allowTenSeconds == true)
		{
			switch (numTenSeconds)
			{
			case 0:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = Zero;
				break;
			case 1:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = One;
				break;
			case 2:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = Two;
				break;
			case 3:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = Three;
				break;
			case 4:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = Four;
				break;
			case 5:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = Five;
				break;
			case 6:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = Six;
				break;
			case 7:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = Seven;
				break;
			case 8:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = Eight;
				break;
			case 9:
				tenSecondsObj.GetComponent<SpriteRenderer>().sprite = Nine;
				break;
			}
		}
		if (allowMinutes == true)
		{
			ColonObj.GetComponent<SpriteRenderer>().sprite = Colon;
			switch (numMinutes)
			{
			case 0:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = Zero;
				break;
			case 1:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = One;
				break;
			case 2:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = Two;
				break;
			case 3:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = Three;
				break;
			case 4:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = Four;
				break;
			case 5:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = Five;
				break;
			case 6:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = Six;
				break;
			case 7:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = Seven;
				break;
			case 8:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = Eight;
				break;
			case 9:
				MinutesObj.GetComponent<SpriteRenderer>().sprite = Nine;
				break;
			}
		}
		if (allowTenMinutes == true)
		{
			switch (numTenMinutes)
			{
			case 0:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = Zero;
				break;
			case 1:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = One;
				break;
			case 2:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = Two;
				break;
			case 3:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = Three;
				break;
			case 4:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = Four;
				break;
			case 5:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = Five;
				break;
			case 6:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = Six;
				break;
			case 7:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = Seven;
				break;
			case 8:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = Eight;
				break;
			case 9:
				tenMinutesObj.GetComponent<SpriteRenderer>().sprite = Nine;
				break;
			}
		}

		
		// Ticks take 0.08 s until the tens digit first appears and 0.008 s after that, so long
		// runs finish quickly; the three faster branches all use the same delay.
		if (allowTenMinutes == true)
		{
			StartCoroutine(Waitscript(0.008f));
		}
		else if (allowMinutes == true)
		{
			StartCoroutine(Waitscript(0.008f));
		}
		else if (allowTenSeconds == true)
		{
			StartCoroutine(Waitscript(0.008f));
		}
		else
		{
			StartCoroutine(Waitscript(0.08f));
		}
	}

	private IEnumerator Waitscript(float wait)
	{
		yield return new WaitForSeconds(wait);
		// The check comes before the tick, so a secondsLeft of 0 at start draws nothing and plays
		// no click.
		if (secondsLeft > 0)
		{
			CountUp();
		}
	}
}
