using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

/// <summary>
/// Reads the stored "mute" flag every frame and drives both the icon and the mixer "volume"
/// parameter from it, so PlayerPrefs is the single source of state.
/// </summary>
public class MuteSound : MonoBehaviour {

	public Sprite MuteIcon, UnMuteIcon;
	private Image imagem;

	public AudioMixer audioMixer;

	public bool mute = false;
	
	// Use this for initialization
	void Start () {
		imagem = GetComponent<Image>();
		// Takes the flag from the stored one, read as Update reads it, so the first click flips
		// what is shown.
		mute = PlayerPrefs.GetInt("mute") == 1;
	}
	
	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.GetInt("mute") == 1)
		{
			imagem.sprite = GetComponent<SpriteRenderer>().sprite = MuteIcon;
		}
		else
		{
			imagem.sprite = GetComponent<SpriteRenderer>().sprite = UnMuteIcon;
		}

		if(PlayerPrefs.GetInt("mute") == 1)
		{
			// -80 dB is the mixer floor, which silences output; 0 dB restores unity gain.
			audioMixer.SetFloat("volume", -80);
		}

		if(PlayerPrefs.GetInt("mute") == 0)
		{
			audioMixer.SetFloat("volume", 0);
		}
	}

	public void Mute()
	{
		// Flips the flag that Start took from the stored one and persists it as 1 or 0 for Update
		// to pick up.
		mute = !mute;

		if(mute)
		{
			PlayerPrefs.SetInt("mute", 1);
		}

		if(!mute)
		{
			PlayerPrefs.SetInt("mute", 0);
		}
	}
}
