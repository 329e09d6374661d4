/*
 * Plays one-off sound effects through the single AudioSource on this GameObject, reached by other
 * code through the static instance that Awake sets. Most effects use PlayOneShot, so they can
 * overlap. Boost and magic dust instead replace the source's clip after stopping it. audioSource
 * is only fetched in Start, so calls made before Start runs find it null.
 */
using UnityEngine;

public class AmbientSfxController: MonoBehaviour{

	public static AmbientSfxController i;

	public AudioClip boostSound;
	public AudioClip hooraySound;
	public AudioClip cashSound;
	public AudioClip openGiftSound;
	public AudioClip wooshSound;

	public AudioClip unlockSound;
	public AudioClip fanfareSound;
	public AudioClip magicDustSound;
	public AudioClip diamondSound;

	private AudioSource audioSource;

	void Awake(){
		i = this;
	}

	void Start () {
		audioSource = GetComponent<AudioSource>();
	}

	public void playBoostSound() {
		stopSound();
		audioSource.clip = boostSound;
		// The boost clip starts 0.2 seconds after the call rather than at once.
		audioSource.PlayDelayed(.2f);
	}

	public void playHooraySound() {
		// Played at 0.4 volume scale, quieter than the other one-shots.
		audioSource.PlayOneShot(hooraySound,.4f);
	}

	public void playCashSound() {
		audioSource.PlayOneShot(cashSound);
	}

	public void playOpenGiftSound() {
		audioSource.PlayOneShot(openGiftSound);
	}

	public void playWooshSound() {
		audioSource.PlayOneShot(wooshSound);
	}

	public void playMagicDustSound() {
		playClip(magicDustSound);
	}

	public void playUnlockSound() {
		audioSource.PlayOneShot(unlockSound);
	}

	public void playFanfareSound() {
		audioSource.PlayOneShot(fanfareSound);
	}

	public void playDiamondSound() {
		audioSource.PlayOneShot(diamondSound);
	}

	private void playClip(AudioClip clip) {
		stopSound();
		audioSource.clip = clip;
		audioSource.Play();
	}

	public void stopSound () {
		audioSource.Stop();
	}
}
