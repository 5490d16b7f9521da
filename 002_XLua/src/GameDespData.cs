/*
 * Plays a named movie screen. Init stores the name and starts a coroutine that requests the .ogv
 * file from the streaming path. SkipClick, on its first call only, stops the AudioSource, closes
 * "playmovieobj" and sends PLAY_MOVIE_OVER with the name.
 */
using System.Collections;
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class GameDespData : CustomBehavior
{
	public Texture SkipButton;

	public Texture HeiDi;

	private UnityEngine.Video.VideoPlayer movieTexture;

	private string movieName = "";

	private bool isSkipMovie;

	public void SkipClick()
	{
		// Update calls SkipClick on every frame the button is held, so this flag keeps the close
		// and message to a single time.
		if (!isSkipMovie)
		{
			isSkipMovie = true;
			AudioSource component = base.gameObject.GetComponent<AudioSource>();
			if (component != null)
			{
				component.Stop();
			}
			UIManager.GetInstance().Close("playmovieobj");
			MsgDispatch.SendMsg(LocalMsgType.PLAY_MOVIE_OVER, movieName, false);
		}
	}

	private void Awake()
	{
		Global.uiMsgReceive.LoginMusicSlowDown();
	}

	private void OnDestroy()
	{
	}

	public override void Init(object param)
	{
		movieName = (string)param;
		PlayMovie(movieName);
	}

	private void Update()
	{
		// Only the movie named "movie1" can be skipped by the left mouse button.
		if (Input.GetMouseButton(0) && movieName == "movie1")
		{
			SkipClick();
		}
	}

	public void PlayMovie(string filename)
	{
		movieName = filename;
		StartCoroutine(PlayPCMovie());
	}

	private IEnumerator PlayPCMovie()
	{
		using (WWW www = new WWW(GameConfigManager.STREAM_PLATFORM_PATH_D + "movie/" + movieName + ".ogv"))
		{
			// The using block disposes the request after the download completes.
			yield return www;
		}
	}

	private void OnGUI()
	{
	}
}
