/*
 * Plays the game's music and sound effects from one scene-persistent instance that other scripts
 * reach through Instance. Each effect method sends one assigned clip through its own AudioSource
 * with PlayOneShot, so overlapping effects on a source don't cut each other off. Music instead
 * replaces the background clip, and music and effects are muted separately.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	
	public AudioClip[] gunSounds;
	public AudioClip meeled1Sound;
	public AudioClip[] playerHurtSound;
	public AudioClip[] playerDieSound;
	public AudioClip[] zombieAttackSound;
	public AudioClip zombieRaiseSound;
	public AudioClip zombieDieSound;
	public AudioClip bombExplosion;
	public AudioClip coinAddSound;
	public AudioClip outOfBullet;
	public AudioClip click;
	public AudioClip [] mainMusic;

	public AudioSource background;
	public AudioSource characterAttack;
	public AudioSource playerGetHurt;
	public AudioSource zombieDead;
	public AudioSource zombieAttack;
	public AudioSource zombieRaise;
	public AudioSource coinAdd;
	public AudioSource explosion;
	public AudioSource uiClick;
	public GameObject hellicopter;

	private static AudioManager instance;
	public static AudioManager Instance { get { return instance; } }

	/// <summary>
	/// The first instance survives scene loads, and a copy placed in a later scene is destroyed at
	/// once, so the first instance's Inspector references stay in use.
	/// </summary>
	void Awake () 
	{
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			DestroyImmediate (gameObject);
		}
	}

	public void PlayGunSound(int _index)
	{
		characterAttack.PlayOneShot (gunSounds [_index], 1f);
	}

	public void BasketStick()
	{
		characterAttack.PlayOneShot (meeled1Sound, 1f);
	}

	public void PlayAudioZombieRise()
	{
		zombieRaise.PlayOneShot (zombieRaiseSound, 1f);
	}

	public void PlayZombieAttack()
	{
		// Int Range excludes the upper bound and gives 0, 1 or 2, so zombieAttackSound needs at
		// least three clips.
		int _index = UnityEngine.Random.Range (0, 3);
		zombieAttack.PlayOneShot (zombieAttackSound[_index], 1f);
	}

	public void PlayZombieDie()
	{
		zombieDead.PlayOneShot (zombieDieSound, 1f);
	}

	public void PlayExplosionBomb()
	{
		explosion.PlayOneShot (bombExplosion, 1f);
	}

	public void PlayPlayerHurt(int _index)
	{
		playerGetHurt.PlayOneShot (playerHurtSound [_index], 1f);
	}

	public void PlayPlayerDie(int _index)
	{
		// Death clips play through the hurt source, so they follow the same mute setting as hurt
		// sounds.
		playerGetHurt.PlayOneShot (playerDieSound [_index], 1f);
	}

	public void AddCoin()
	{
		coinAdd.PlayOneShot (coinAddSound, 1f);
	}

	public void OutOfAmmo()
	{
		characterAttack.PlayOneShot (outOfBullet, 1f);
	}

	public void PlayClick()
	{
		uiClick.PlayOneShot (click, 1f);
	}

	public void PlayMainMusic(int _index)
	{
		// Setting the clip and calling Play restarts the music, even when that index is already
		// playing.
		background.clip = mainMusic [_index];
		background.Play ();
	}

	public void SetMusicState(bool _state)
	{
		background.mute = !_state;
	}

	/// <summary>
	/// Mutes every effect source except background.
	/// </summary>
	public void SetSoundState(bool _state)
	{
		characterAttack.mute = !_state;
		playerGetHurt.mute = !_state;
		zombieDead.mute = !_state;
		zombieAttack.mute = !_state;
		zombieRaise.mute = !_state;
		coinAdd.mute = !_state;
		explosion.mute = !_state;
		uiClick.mute = !_state;
	}

}
