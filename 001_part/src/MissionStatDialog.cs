/*
 * Plays objective pop-ups with iTween animations and a sound, then raises OnCompleteEvent after a
 * timer. Start adds its own AudioSource, finds the tick sprite, the two objective sprites and
 * their text meshes, records their rest state and calls Reset, which hides all three sprites.
 * Animation steps are chained through iTween "oncomplete" callbacks named by string:
 * ShowNextObjective leads to F1 and then F2, and ShowCurrentObjective leads to F3. Those strings
 * must match the public method names on this GameObject. Start must have run before any Show
 * method is called, since every field they use is filled there.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Animated objective pop-up. The positions, scales and caption captured in Start are the rest state
/// that Reset restores.
/// </summary>
public class MissionStatDialog : MonoBehaviour
{
	private GameObject TickSprite;
	private GameObject CurrentObjectiveSprite;
	private GameObject NextObjectiveSprite;
	private Vector3 TickSpritePositionOld;
	private Vector3 CurrentObjectiveSpritePositionOld;
	private Vector3 NextObjectiveSpritePositionOld;	
	private Vector3 TickSpriteScaleOld;
	private Vector3 CurrentObjectiveSpriteScaleOld;
	private Vector3 NextObjectiveSpriteScaleOld;
	private TextMesh text_current;
	private TextMesh text_next;
	private TextMesh text_current_caption;
	private TextMesh text_next_caption;
	private string CurrentObjectiveCaptionOld;
	public AudioClip objectiveSoundClip;
	private AudioSource objectiveAudioSource;
	public GameObject CurrentObjectiveText;
	public GameObject NextObjectiveText;
	
	void Start()
	{
		// The source is created at runtime with linear rolloff out to 10000 units, so at normal
		// scene distances the clip is barely attenuated.
		objectiveAudioSource = gameObject.AddComponent<AudioSource>();
		objectiveAudioSource.clip = objectiveSoundClip;
		objectiveAudioSource.loop = false;
		objectiveAudioSource.playOnAwake = false;
		objectiveAudioSource.rolloffMode = AudioRolloffMode.Linear;
		objectiveAudioSource.maxDistance = 10000;
		
		// The tick is searched for by name across the whole scene, while the two objective sprites
		// are looked up only under this transform.
		TickSprite = GameObject.Find("ObjectiveTick");
		CurrentObjectiveSprite = transform.FindChild("CurrentObjectiveSprite").gameObject;
		NextObjectiveSprite = transform.FindChild("NextObjectiveSprite").gameObject;
		
		// World positions are stored, and Reset writes them back as world positions.
		CurrentObjectiveSpritePositionOld = CurrentObjectiveSprite.transform.position;
		CurrentObjectiveSpriteScaleOld = CurrentObjectiveSprite.transform.localScale;
		NextObjectiveSpritePositionOld = NextObjectiveSprite.transform.position;
		NextObjectiveSpriteScaleOld = NextObjectiveSprite.transform.localScale;
		TickSpritePositionOld = TickSprite.transform.position;
		TickSpriteScaleOld = TickSprite.transform.localScale;
		
		text_current = CurrentObjectiveSprite.transform.FindChild("text_current").GetComponent<TextMesh>();
		text_next = NextObjectiveSprite.transform.FindChild("text_next").GetComponent<TextMesh>();
		text_current_caption = CurrentObjectiveSprite.transform.FindChild("text_caption").GetComponent<TextMesh>();
		text_next_caption = NextObjectiveSprite.transform.FindChild("text_caption").GetComponent<TextMesh>();
		// Only the current caption is saved, because ShowObjectiveComplete is the one place a
		// caption is overwritten.
		CurrentObjectiveCaptionOld = text_current_caption.text;
		
		Reset();
	}
	
	/// <summary>
	/// Raised by Complete with this dialog's GameObject as the argument.
	/// </summary>
	public event Action<GameObject> OnCompleteEvent;
	
	public void SetActive(bool isActive)
	{
		transform.gameObject.SetActive(isActive);
	}
	
	/// <summary>
	/// Puts sprites and caption back to their Start values and hides all three sprites; the root
	/// object's active state is not changed here.
	/// </summary>
	public void Reset()
	{
		CurrentObjectiveSprite.transform.position = CurrentObjectiveSpritePositionOld;
		CurrentObjectiveSprite.transform.localScale = CurrentObjectiveSpriteScaleOld;
		NextObjectiveSprite.transform.position = NextObjectiveSpritePositionOld;
		NextObjectiveSprite.transform.localScale = NextObjectiveSpriteScaleOld;
		
		TickSprite.transform.position = TickSpritePositionOld;
		TickSprite.transform.localScale = TickSpriteScaleOld;
		text_current_caption.text = CurrentObjectiveCaptionOld;
		
		TickSprite.SetActive(false);
		CurrentObjectiveSprite.SetActive(false);
		NextObjectiveSprite.SetActive(false);
	}
	
	/// <summary>
	/// Reset is not called here, so the sprites animate from wherever they are. The target scale is
	/// the rest scale minus 0.1, so a rest scale of 1.2 tweens to 1.1. The tick tweens to an
	/// absolute scale of 1.
	/// </summary>
	public void ShowObjectiveComplete()
	{
		gameObject.SetActive(true);
		CurrentObjectiveSprite.SetActive(true);
		NextObjectiveSprite.SetActive(false);
		text_current_caption.text = "Objective Completed";		
		text_current.text = "Good Job...! ";
		iTween.ScaleTo(CurrentObjectiveSprite, iTween.Hash(
													"x", CurrentObjectiveSpriteScaleOld.x-0.1f,
													"y", CurrentObjectiveSpriteScaleOld.y-0.1f,
													"time", 0.4f,
													"easetype", iTween.EaseType.easeOutBounce
		));
		TickSprite.SetActive(true);
		iTween.ScaleTo(TickSprite, iTween.Hash(
													"x", 1f,
													"y", 1f,
													"time", 0.4f,
													"easetype", iTween.EaseType.easeInOutBounce
		));		
		objectiveAudioSource.PlayOneShot(objectiveSoundClip);
		// The event fires 3 seconds after this call, well after the 0.4-second tweens end.
		StartCoroutine(Complete(3f));		
	}
	
	/// <summary>
	/// Timeline: the scale tween takes 0.4 s, then F1 starts the tick and a move with a 1 s delay
	/// and 1 s duration, then F2 starts a 3 s timer. OnCompleteEvent therefore fires about 0.4 + 1
	/// + 1 + 3 = 5.4 s after this call.
	/// </summary>
	public void ShowNextObjective(string currentObjectiveText, string nextObjectiveText)
	{
		Reset();
		gameObject.SetActive(true);
		CurrentObjectiveSprite.SetActive(true);
		iTween.ScaleTo(CurrentObjectiveSprite, iTween.Hash(
													"x", CurrentObjectiveSpriteScaleOld.x-0.1f,
													"y", CurrentObjectiveSpriteScaleOld.y-0.1f,
													"time", 0.4f,
													"easetype", iTween.EaseType.easeOutBounce,
													"oncomplete", "F1",
													"oncompletetarget", gameObject
		));
		// The next text is set right away, even though its sprite stays hidden until F2 shows it.
		text_next.text = nextObjectiveText;
		text_current.text = currentObjectiveText;
		objectiveAudioSource.PlayOneShot(objectiveSoundClip);
	}
	
	/// <summary>
	/// Here the 3 s timer starts at once, so the event fires about 3 s after the call. F3's move
	/// runs from about 1.4 s to 2.4 s.
	/// </summary>
	public void ShowCurrentObjective(string currentObjectiveText)
	{
		Reset();
		gameObject.SetActive(true);
		CurrentObjectiveSprite.SetActive(true);
		iTween.ScaleTo(CurrentObjectiveSprite, iTween.Hash(
													"x", CurrentObjectiveSpriteScaleOld.x-0.1f,
													"y", CurrentObjectiveSpriteScaleOld.y-0.1f,
													"time", 0.4f,
													"easetype", iTween.EaseType.easeOutBounce,
													"oncomplete", "F3",
													"oncompletetarget", gameObject
		));
		text_current.text = currentObjectiveText;
		objectiveAudioSource.PlayOneShot(objectiveSoundClip);
		StartCoroutine(Complete(3f));
	}
	
	public void SetCurrentObjectiveText(string text)
	{
		text_current.text = text;
	}
	
	public void SetNextObjectiveText(string text)
	{
		text_next.text = text;
	}
	
	public void F1()
	{	
		TickSprite.SetActive(true);
		iTween.ScaleTo(TickSprite, iTween.Hash(
													"x", 1f,
													"y", 1f,
													"time", 0.4f,
													"easetype", iTween.EaseType.easeInOutBounce
		));
		
		// Only y is given, so iTween keeps x and z and lifts the sprite 1.5 units above its rest
		// height; on arrival it calls F2.
		iTween.MoveTo(CurrentObjectiveSprite, iTween.Hash(
													"y", CurrentObjectiveSpritePositionOld.y+1.5f,
													"time", 1f,
													"delay", 1,
													"easetype", iTween.EaseType.easeOutBack,
													"oncomplete", "F2",
													"oncompletetarget", gameObject
		));
												
	}
	
	public void F2()
	{
		NextObjectiveSprite.SetActive(true);
		iTween.ScaleTo(NextObjectiveSprite, iTween.Hash(
													"x", NextObjectiveSpriteScaleOld.x-0.1f,
													"y", NextObjectiveSpriteScaleOld.y-0.1f,
													"time", 0.7f,
													"easetype", iTween.EaseType.easeInOutElastic
		));
		StartCoroutine(Complete(3f));
		objectiveAudioSource.PlayOneShot(objectiveSoundClip);
	}
	
	public void F3()
	{
		// This scales to an absolute 0.5, not relative to the rest scale, and then lifts the
		// sprite like F1 does, but with no follow-up callback.
		iTween.ScaleTo(CurrentObjectiveSprite, iTween.Hash(
													"x", 0.5f,
													"y", 0.5f,
													"time", 0.4f,
													"easetype", iTween.EaseType.easeInOutBounce
		));
		iTween.MoveTo(CurrentObjectiveSprite, iTween.Hash(
													"y", CurrentObjectiveSpritePositionOld.y+1.5f,
													"time", 1f,
													"delay", 1,
													"easetype", iTween.EaseType.easeOutBack
		));
	}
	
	/// <summary>
	/// Runs as a coroutine on this MonoBehaviour, so deactivating the GameObject before the wait
	/// ends stops it and the event is not raised.
	/// </summary>
	private IEnumerator Complete(float time)
	{
		yield return new WaitForSeconds(time);
		OnCompleteEvent.Invoke(gameObject);
	}
}
