/*
 * Plays and caches game audio on four kinds of child AudioSource: a looping login track, a looping
 * background track, a non-looping NPC voice that ducks the background, and a growing pool of
 * sound-effect sources. Most requests arrive as MsgDispatch messages registered in Awake. Each
 * handler turns the id into an "audio_"-prefixed key. It plays the clip at once if it is already
 * in audioDic, or otherwise starts a single asynchronous load. LoadAudioDone caches each loaded
 * clip and calls the matching play method again when the clip is the one the login, background or
 * NPC channel is waiting for; any other clip is played as an effect. Volumes follow
 * Setting3DStatic's music and sound switches and levels, and coroutines ramp them back up after
 * unmuting or after an NPC voice ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static GarteRel.StaticData;
using AllaNor;

public class AudioManager : MonoBehaviour
{
	private static AudioManager instance;
	private AudioSource loginSource;
	private AudioSource backgroundSource;
	private AudioSource npcSource;
	private List<AudioSource> audioSourceList = new List<AudioSource>();
	private Dictionary<string, AudioClip> audioDic = new Dictionary<string, AudioClip>();
	/// <summary>
	/// Every id whose load has been started, so each clip is requested only once; while that load
	/// is in flight, further requests for the id are dropped rather than queued.
	/// </summary>
	private List<string> hasLoadAudioIDList = new List<string>();
	/// <summary>
	/// Ids each channel is waiting on. Only the latest request per channel is kept, and
	/// LoadAudioDone clears the id once its clip arrives.
	/// </summary>
	private string curLoginAudioID = "";
	private string curBgAudioID = "";
	private string curNpcAudioID = "";
	/// <summary>
	/// Background and NPC ids whose loads were started, so LoadAudioDone can tell an overtaken
	/// music load apart from a sound effect.
	/// </summary>
	private HashSet<string> pendingMusicIDList = new HashSet<string>();
	/// <summary>
	/// Running ducking coroutine, kept so that a new NPC voice can stop the previous one.
	/// </summary>
	private Coroutine npcCor;
	/// <summary>
	/// Set by ReduceLoginMusic; Update fades the login track while it is true.
	/// </summary>
	private bool reduceLoginMusic = false;
	/// <summary>
	/// Creates a fresh AudioManager GameObject when none exists. Each Awake also overwrites
	/// instance, so the most recently woken AudioManager is the one returned.
	/// </summary>
	public static AudioManager _instance
	{
	    get
	    {
	        if (instance == null)
	        {
	            GameObject obj = new GameObject("AudioManager");
	            instance = obj.AddComponent<AudioManager>();
	        }
	        return instance;
	    }
	}
	void Awake()
	{
	    instance = this;
	    // Sources must exist before any handler can run, so Initialize comes before the listeners
	    // are registered; OnDestroy removes exactly the same set.
	    Initialize();
	
	    MsgDispatch.AddListener(1071, cNotifyMapEnter);
	
	    MsgDispatch.AddListener(LocalMsgType.STOP_MAP_MUSIC, STOP_MAP_MUSIC);
	    MsgDispatch.AddListener(LocalMsgType.PLAY_SOUND, PlaySound);
	    MsgDispatch.AddListener(LocalMsgType.STOP_SOUND, StopSound);
	    MsgDispatch.AddListener(LocalMsgType.PLAY_BACKGROUND_SOUND, PlayBackgroundMusic);
	    MsgDispatch.AddListener(LocalMsgType.STOP_BACKGROUND_SOUND, StopBackgroundMusic);
	    MsgDispatch.AddListener(LocalMsgType.PLAY_NPC_SOUND, PlayNPCTalkVoice);
	    MsgDispatch.AddListener(LocalMsgType.STOP_NPC_SOUND, StopNPCTalkVoice);
	    MsgDispatch.AddListener(LocalMsgType.SET_SOUND_VOLUME, SetSoundVolume);
	    MsgDispatch.AddListener(LocalMsgType.PLAY_LOGIN_SOUND, PlayLoginMusic);
	
	}
	void OnDestroy()
	{
	    MsgDispatch.RemoveListener(1071, cNotifyMapEnter);
	    MsgDispatch.RemoveListener(LocalMsgType.STOP_MAP_MUSIC, STOP_MAP_MUSIC);
	    MsgDispatch.RemoveListener(LocalMsgType.PLAY_SOUND, PlaySound);
	    MsgDispatch.RemoveListener(LocalMsgType.STOP_SOUND, StopSound);
	    MsgDispatch.RemoveListener(LocalMsgType.PLAY_BACKGROUND_SOUND, PlayBackgroundMusic);
	    MsgDispatch.RemoveListener(LocalMsgType.STOP_BACKGROUND_SOUND, StopBackgroundMusic);
	    MsgDispatch.RemoveListener(LocalMsgType.PLAY_NPC_SOUND, PlayNPCTalkVoice);
	    MsgDispatch.RemoveListener(LocalMsgType.STOP_NPC_SOUND, StopNPCTalkVoice);
	    MsgDispatch.RemoveListener(LocalMsgType.SET_SOUND_VOLUME, SetSoundVolume);
	    MsgDispatch.RemoveListener(LocalMsgType.PLAY_LOGIN_SOUND, PlayLoginMusic);
	}
	private void Initialize()
	{
	    loginSource = NewAudioSource();
	    loginSource.name = "loginSource";
	    backgroundSource = NewAudioSource();
	    backgroundSource.name = "backgroundSource";
	    npcSource = NewAudioSource();
	    npcSource.playOnAwake = false;
	    npcSource.loop = false;
	    npcSource.name = "npcSource";
	    AddClip2Dict();
	}
	/// <summary>
	/// Each source is parented with an identity local transform, so every source sits at the
	/// manager's position.
	/// </summary>
	private AudioSource NewAudioSource()
	{
	    GameObject newAudio = new GameObject("AudioSource");
	    newAudio.transform.parent = transform;
	    newAudio.transform.localPosition = Vector3.zero;
	    newAudio.transform.localRotation = Quaternion.identity;
	    newAudio.transform.localScale = Vector3.one;
	    AudioSource aus = newAudio.AddComponent<AudioSource>();
	    return aus;
	}
	private void AddClip2Dict()
	{
	}
	void Update()
	{
	
	    // The fade takes about musicValue × 2 seconds because volume falls by deltaTime/2 each
	    // frame: a track at 0.6 reaches 0 after roughly 1.2 s. Unity clamps AudioSource.volume at
	    // 0, which lets the exact == 0 check fire. The source is then stopped and reset to full
	    // volume.
	    if (reduceLoginMusic && loginSource.isPlaying)
	    {
	        if (loginSource.volume > 0)
	        {
	            loginSource.volume -= Time.deltaTime / 2f;
	            if (loginSource.volume == 0)
	            {
	                reduceLoginMusic = false;
	                loginSource.Stop();
	                loginSource.volume = 1;
	            }
	        }
	    }
	}
	/// <summary>
	/// Looks up the current map's row and requests its music through the same message path as other
	/// callers, so loading and caching are shared.
	/// </summary>
	void cNotifyMapEnter(object param = null)
	{		
	    mapinfoDB data = JsonDB.Get_mapinfoDB(Global.GetMapID());
	    if (data != null)
	    {
	        MsgDispatch.SendMsg(LocalMsgType.PLAY_BACKGROUND_SOUND, data._musicid, false);
	
	    }
	}
	void STOP_MAP_MUSIC(object param = null)
	{
	    backgroundSource.Stop();
	}
	/// <summary>
	/// Applies the saved switches and levels to the background source and every pooled effect
	/// source; the login and NPC sources are left unchanged.
	/// </summary>
	public void InitUserConfig()
	{
	    if (!Setting3DStatic.openMusic)
	    {
	        backgroundSource.volume = 0;
	    }
	    else
	    {
	        backgroundSource.volume = Setting3DStatic.musicValue;
	    }
	    if (!Setting3DStatic.openSound)
	    {
	        for (int i = 0; i < audioSourceList.Count; i++)
	        {
	
	         AudioSource aus = audioSourceList[i];
	            aus.volume = 0;
	        }
	    }
	    else
	    {
	        for (int i = 0; i < audioSourceList.Count; i++)
	        {
	
	            AudioSource aus = audioSourceList[i];
	            aus.volume = Setting3DStatic.soundValue;
	        }
	    }
	}
	public void ReduceLoginMusic()
	{
	   
	       reduceLoginMusic = true;
	}
	/// <summary>
	/// Expects a boxed int; any other type throws on the cast. StopAllCoroutines first cancels
	/// running ramps and the NPC ducking loop so they cannot fight the new level. Zero mutes at
	/// once, and any other value ramps the enabled channels up from their current volume.
	/// </summary>
	private void SetSoundVolume(object volume)
	{
	    this.StopAllCoroutines();
	    if ((int)volume == 0)
	    {
	        backgroundSource.volume = 0;
	        for (int i = 0; i < audioSourceList.Count; i++)
	        {
	            AudioSource aus = audioSourceList[i];
	            aus.volume = 0;
	        }
	    }
	    else
	    {
	        if (Setting3DStatic.openMusic)
	        {
	            StartCoroutine(WarmingUpMusicGradually());
	        }
	        if (Setting3DStatic.openSound)
	        {
	            for (int i = 0; i < audioSourceList.Count; i++)
	            {
	                AudioSource aus = audioSourceList[i];
	                StartCoroutine(WarmingUpSoundGradually(aus));
	            }
	        }
	    }
	}
	/// <summary>
	/// Raises volume by 0.15 per wait and clamps on overshoot: from 0 to a level of 0.5 it goes
	/// 0.15, 0.30, 0.45, then 0.60 clamped to 0.5, with three waits in between.
	/// </summary>
	IEnumerator WarmingUpMusicGradually()
	{
	    while (backgroundSource.volume < Setting3DStatic.musicValue)
	    {
	        backgroundSource.volume += 0.15f;
	        if (backgroundSource.volume > Setting3DStatic.musicValue)
	        {
	            backgroundSource.volume = Setting3DStatic.musicValue;
	            break;
	        }
	        yield return WaitForSecondsCache.WaitForSeconds_05;
	    }
	}
	/// <summary>
	/// Same stepping as WarmingUpMusicGradually, applied to one effect source against soundValue.
	/// </summary>
	IEnumerator WarmingUpSoundGradually(AudioSource audioSource)
	{
	    while (audioSource.volume < Setting3DStatic.soundValue)
	    {
	        audioSource.volume += 0.15f;
	        if (audioSource.volume > Setting3DStatic.soundValue)
	        {
	            audioSource.volume = Setting3DStatic.soundValue;
	            break;
	        }
	        yield return WaitForSecondsCache.WaitForSeconds_05;
	    }
	}
	private void PlayLoginMusic(object soundID)
	{
	   
	
	    AudioClip clip = null;
	
	    string id = "";
	    // Ids are normalised to the cache-key form, so 12 and "audio_12" both become "audio_12";
	    // every play and stop handler does the same.
	    if (!soundID.ToString().StartsWith("audio_"))
	    {
	        id = "audio_" + soundID.ToString();
	    }
	    else
	    {
	        id = soundID.ToString();
	    }
	    // On a cache miss the id is recorded as the pending login track and loaded, and
	    // LoadAudioDone calls back here once the clip is cached. If a load for this id is already
	    // in flight, the call does nothing.
	    if (!this.audioDic.TryGetValue(id, out clip))
	    {
	        if (!hasLoadAudioIDList.Contains(id))
	        {
	            curLoginAudioID = id;
	            hasLoadAudioIDList.Add(id);
	            Global.netload.LoadGameAudioAsset(curLoginAudioID, LoadAudioDone, null, "audio", true, true, SourceLoderType.STREAM);
	            return;
	        }
	    }
	    else
	    {
	        if (!Setting3DStatic.openMusic)
	        {
	            return;
	        }
	        // Skips a restart when the same clip is already looping, while a different clip
	        // replaces the current one. spatialBlend 0 plays the clip fully 2D.
	        if (loginSource.clip == clip && loginSource.isPlaying) return;
	        if (loginSource.isPlaying)
	        {
	            loginSource.Stop();
	        }
	        loginSource.clip = clip;
	        loginSource.spatialBlend = 0;
	        loginSource.volume = Setting3DStatic.musicValue;
	        loginSource.loop = true;
	        loginSource.Play();
	    }
	
	
	
	}
	/// <summary>
	/// The lowercased clip name is both the cache key and the value compared with the pending ids,
	/// so it must equal the id that was passed to the loader.
	/// </summary>
	private void LoadAudioDone(object retValue, object param)
	{
	    AudioClip clip = (AudioClip)retValue;
	    string clipName = clip.name.ToLower();
	    if (!this.audioDic.ContainsKey(clipName))
	    {
	        this.audioDic.Add(clipName, clip);
	    }
	    // Remove both reads and clears the flag, so each music load is recognised only once.
	    bool requestedAsMusic = pendingMusicIDList.Remove(clipName);
	    // Checks pending login, then background, then NPC ids in that order. A clip matching none
	    // of them is played as a sound effect unless it was requested as music.
	    if (curLoginAudioID.Equals(clipName))
	    {
	        curLoginAudioID = "";
	        PlayLoginMusic(clipName);
	
	    }
	    else if (this.curBgAudioID.Equals(clipName))
	    {
	        this.curBgAudioID = "";
	        this.PlayBackgroundMusic(clipName);
	    }
	    else if (this.curNpcAudioID.Equals(clipName))
	    {
	        this.curNpcAudioID = "";
	        this.PlayNPCTalkVoice(clipName);
	    }
	    else if (requestedAsMusic)
	    {
	        // A newer music request replaced this one; the clip stays cached and is not played.
	    }
	    else
	    {
	        if (!Setting3DStatic.openSound)
	        {
	            return;
	        }
	        // Takes the first idle pooled source, but a source already playing this same clip
	        // takes precedence, so the clip restarts there instead of overlapping. When every
	        // source is busy with other clips, a new one is created and kept in the pool.
	        AudioSource aus = null;
	        for (int i = 0; i < audioSourceList.Count; i++)
	        {
	            AudioSource audiosa = audioSourceList[i];
	            if (aus == null)
	            {
	                if (audiosa.isPlaying == false)
	                {
	                    aus = audiosa;
	                }
	            }
	            if ((audiosa.clip == clip && audiosa.isPlaying) == true)
	            {
	               aus = audiosa; 
	            }
	        }
	        if (aus == null)
	        {
	            aus = NewAudioSource();
	            audioSourceList.Add(aus);
	        }
	        if (aus != null)
	        {
	            aus.clip = clip;
	            aus.volume = Setting3DStatic.soundValue;
	            aus.Play();
	        }
	    }
	
	
	}
	private void PlayBackgroundMusic(object soundID)
	{
	    AudioClip clip = null;
	
	    string id = "";
	    if (!soundID.ToString().StartsWith("audio_"))
	    {
	        id = "audio_" + soundID.ToString();
	    }
	    else
	    {
	        id = soundID.ToString();
	    }
	    // Works like the login path, but the id also goes into pendingMusicIDList, so a load
	    // overtaken by a newer request is cached without being played.
	    if (!this.audioDic.TryGetValue(id, out clip))
	    {
	        if (!hasLoadAudioIDList.Contains(id))
	        {
	            curBgAudioID = id;
	            pendingMusicIDList.Add(id);
	            hasLoadAudioIDList.Add(id);
	            Global.netload.LoadGameAudioAsset(id, LoadAudioDone, null, "audio", true, true, SourceLoderType.STREAM);
	            return;
	        }
	    }
	    else
	    {
	        if (!Setting3DStatic.openMusic)
	        {
	            return;
	        }
	        if (backgroundSource.isPlaying)
	        {
	            if (backgroundSource.clip == clip) return;
	            backgroundSource.Stop();
	        }
	        backgroundSource.clip = clip;
	        backgroundSource.spatialBlend = 0;
	        // The volume comes from DataLibrary.AnchorSystemViewData.IsGetPlayMusic() rather than
	        // from musicValue.
	        backgroundSource.volume = (float)DataLibrary.AnchorSystemViewData.IsGetPlayMusic();
	        backgroundSource.loop = true;
	        backgroundSource.Play();
	    }
	
	
	
	}
	/// <summary>
	/// Stops whatever background clip is loaded; the soundID argument is not read.
	/// </summary>
	private void StopBackgroundMusic(object soundID)
	{
	    if (backgroundSource.isPlaying)
	    {
	        backgroundSource.Stop();
	    }
	}
	/// <summary>
	/// Ducks the background to 0.15 while the NPC voice plays. Once the voice stops, each wait
	/// moves the volume 30% of the way back to musicValue: toward 1.0 it goes 0.15, 0.405, 0.58 and
	/// so on, snapping to the target once within 0.1. If npcSource is not playing when this starts,
	/// the loop never runs and the background stays at 0.15.
	/// </summary>
	IEnumerator PlayNpcSetBgVolume()
	{
	    backgroundSource.volume = 0.15f;
	    bool soundPlayState = npcSource.isPlaying;
	    while (soundPlayState)
	    {
	        if (!npcSource.isPlaying)
	        {
	            backgroundSource.volume = Mathf.Lerp(backgroundSource.volume, Setting3DStatic.musicValue, 0.3f);
	            if (Mathf.Abs(backgroundSource.volume - Setting3DStatic.musicValue) < 0.1f)
	            {
	                backgroundSource.volume = Setting3DStatic.musicValue;
	                soundPlayState = false;
	                break;
	            }
	        }
	
	        yield return WaitForSecondsCache.WaitForSeconds_05;
	    }
	}
	
	/// <summary>
	/// NPC voices are gated by the music switch and played at musicValue rather than the sound
	/// settings, and the source does not loop.
	/// </summary>
	private void PlayNPCTalkVoice(object soundID)
	{
	    AudioClip clip = null;
	
	    string id = "";
	    if (!soundID.ToString().StartsWith("audio_"))
	    {
	        id = "audio_" + soundID.ToString();
	    }
	    else
	    {
	        id = soundID.ToString();
	    }
	    if (!this.audioDic.TryGetValue(id, out clip))
	    {
	        if (!hasLoadAudioIDList.Contains(id))
	        {
	            curNpcAudioID = id;
	            pendingMusicIDList.Add(id);
	            hasLoadAudioIDList.Add(id);
	            Global.netload.LoadGameAudioAsset(id, LoadAudioDone, null, "audio", true, true, SourceLoderType.STREAM);
	        }
	    }
	    else
	    {
	        if (!Setting3DStatic.openMusic)
	        {
	            return;
	        }
	        if (npcSource.isPlaying)
	        {
	            if (npcSource.clip == clip) return;
	            npcSource.Stop();
	        }
	        npcSource.clip = clip;
	        npcSource.spatialBlend = 0;
	        npcSource.volume = Setting3DStatic.musicValue;
	        npcSource.Play();
	        // Replaces any running ducking loop so that only one adjusts the background volume.
	        if (npcCor != null)
	        {
	            StopCoroutine(npcCor);
	        }
	        npcCor = StartCoroutine(PlayNpcSetBgVolume());
	    }
	}
	private void StopNPCTalkVoice(object soundID)
	{
	    if (npcSource.isPlaying)
	    {
	        npcSource.Stop();
	    }
	}
	/// <summary>
	/// On a cache miss the load starts with no pending id, so LoadAudioDone's fallthrough branch
	/// plays the clip as an effect when it arrives.
	/// </summary>
	private void PlaySound(object soundID)
	{
	    
	    AudioClip clip = null;
	    
	    string id = "";
	    if (!soundID.ToString().StartsWith("audio_"))
	    {
	        id = "audio_" + soundID.ToString();
	    }
	    else
	    {
	        id = soundID.ToString();
	    }
	    if (!this.audioDic.TryGetValue(id, out clip))
	    {
	        if (!hasLoadAudioIDList.Contains(id))
	        {
	            hasLoadAudioIDList.Add(id);
	            Global.netload.LoadGameAudioAsset(id, LoadAudioDone, null, "audio", true, true, SourceLoderType.STREAM);
	        }
	    }
	    else
	    {
	        if (!Setting3DStatic.openSound)
	        {
	            return;
	        }
	        AudioSource aus = null;
	        for (int i = 0; i < audioSourceList.Count; i++)
	        {
	            AudioSource audiosa = audioSourceList[i];
	            if (aus == null)
	            {
	                if (audiosa.isPlaying == false)
	                {
	                    aus = audiosa;
	                }
	            }
	            if ((audiosa.clip == clip && audiosa.isPlaying) == true)
	            {
	               aus = audiosa; 
	            }
	        }
	        if (aus == null)
	        {
	            aus = NewAudioSource();
	            audioSourceList.Add(aus);
	        }
	        if (aus != null)
	        {
	            aus.clip = clip;
	            aus.volume = Setting3DStatic.soundValue;
	            aus.Play();
	        }
	    }
	}
	/// <summary>
	/// Only cached clips can be stopped. Every pooled effect source holding the clip is stopped,
	/// while the login, background and NPC sources are not touched.
	/// </summary>
	private void StopSound(object soundID)
	{
	    string id = "";
	    if (!soundID.ToString().StartsWith("audio_"))
	    {
	        id = "audio_" + soundID.ToString();
	    }
	    else
	    {
	        id = soundID.ToString();
	    }
	
	    AudioClip clip = null;
	    if (!this.audioDic.TryGetValue(id, out clip))
	    {
	        return;
	    }
	
	    for (int i = 0; i < audioSourceList.Count; i++)
	    {
	        AudioSource aus = audioSourceList[i];
	        if (aus.clip == clip)
	        {
	            aus.Stop();
	        }
	    }
	}
	/// <summary>
	/// Requests every clip in the preload table that is neither cached nor already requested.
	/// PreLoadAudioDone only caches, so nothing plays. Because these ids enter hasLoadAudioIDList,
	/// a PlaySound for one of them before its load finishes is dropped.
	/// </summary>
	public void PreLoadAudio()
	{
	    string id = "";
	    Dictionary<int, preload_audioDB>.ValueCollection dataForwardList = JsonDB.preload_audioDBDict.Values;
	    foreach (preload_audioDB data in dataForwardList)
	    {
	        id = data._audio_name;
	        if (!id.StartsWith("audio_"))
	        {
	            id = "audio_" + id;
	        }
	        if (!this.audioDic.ContainsKey(id) && !hasLoadAudioIDList.Contains(id))
	        {
	            hasLoadAudioIDList.Add(id);
	            Global.netload.LoadGameAudioAsset(id, PreLoadAudioDone, null, "audio", true, true, SourceLoderType.STREAM);
	        }
	    }
	}
	/// <summary>
	/// Caches the clip under its lowercased name without checking any pending ids.
	/// </summary>
	private void PreLoadAudioDone(object retValue, object param)
	{
	    AudioClip clip = (AudioClip)retValue;
	    string clipName = clip.name.ToLower();
	    if (!this.audioDic.ContainsKey(clipName))
	    {
	        this.audioDic.Add(clipName, clip);
	    }
	}
}
