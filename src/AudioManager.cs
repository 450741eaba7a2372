/*
 * Owns two AudioSources, one for the ambient track and one for one-shot effects, and maps effect,
 * object and action enums to clip paths loaded from Resources. Effects and object sounds depend on
 * GameManager.GetFxSound. Music depends on GameManager.GetMusicSound, which Update polls every
 * frame to start or stop the track. PlayFxSound plays its clip directly, while the two GetSound
 * methods only return a clip, possibly null, for the caller to play. Start must run before the
 * other methods because it creates both sources.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Each value maps to one clip in PlayFxSound; CloseSound reuses the Item_Click3 clip, and
    /// DeadScream picks one of several numbered variants.
    /// </summary>
    public enum FXsoundEffects
    {
        DeadScream, CloseSound, Drop, Item_Click, Item_Click2, Item_Click3, NoMoney, Nope, Nope1, Null_Item, PickUp, Purchase, Select_Liquid, Tab, ToolBox_Show, 
    }

    /// <summary>
    /// Created in Start. Loop is never set, so the track repeats only because Update restarts it
    /// after it stops.
    /// </summary>
    private AudioSource backgroundSound;
    private AudioSource fxSound;

    /// <summary>
    /// Material and tool categories for GetSoundFromObjectType; not every value has a clip for
    /// every SoundTypes action.
    /// </summary>
    public enum ObjectTypes
    {
        Metal, Glass, Plastic, Wood, Knife, Porra, Egg, Hammer, Syringe, Toolbox, FarmHolder
    }

    /// <summary>
    /// The action whose sound is wanted; which actions have clips depends on the object type.
    /// </summary>
    public enum SoundTypes
    {
        Use, Hit, Break
    }

	// Use this for initialization
	void Start ()
    {
        // The sources are added at runtime, so each AudioManager instance gets its own pair.
        backgroundSound = gameObject.AddComponent<AudioSource>();
        backgroundSound.playOnAwake = false;
        // The ambient clip is loaded but not played here; Update starts it once music is enabled.
        backgroundSound.clip = (AudioClip)Resources.Load("Sfx/Ambient");
        // 0.35 is the normal music level and matches the loud setting in LowBackgroundMusic.
        backgroundSound.volume = 0.35f;
        fxSound = gameObject.AddComponent<AudioSource>();
        fxSound.playOnAwake = false;
        // With loop off, each PlayOneShot plays once, and several one-shots can overlap on this
        // source.
        fxSound.loop = false;
    }

    /// <summary>
    /// Switches the music between its normal level of 0.35 and a quieter 0.1; it does not start or
    /// stop playback.
    /// </summary>
    public void LowBackgroundMusic(bool isLoud)
    {
        if (isLoud)
        {
            backgroundSound.volume = 0.35f;
        }
        else
        {
            backgroundSound.volume = 0.1f;
        }
    }

    public void PlayFxSound(FXsoundEffects soundEnum)
    {
        // When effects are off, nothing plays and no clip is loaded.
        if (GameManager.GetFxSound())
        {
            // Clips are loaded from Resources on every call rather than cached.
            switch (soundEnum)
            {
                case FXsoundEffects.DeadScream:
                    // Random.Range with integers excludes the upper bound, so each call picks one
                    // of DeadScream1 to DeadScream4.
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Creatures/Dead/DeadScream" + Random.Range(1, 5)));
                    break;

                case FXsoundEffects.CloseSound:
                    // Shares the clip used by the Item_Click3 case.
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Item_Click3"));
                    break;

                case FXsoundEffects.Drop:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Drop"));
                    break;

                case FXsoundEffects.Item_Click:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Item_Click"));
                    break;

                case FXsoundEffects.Item_Click2:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Item_Click2"));
                    break;

                case FXsoundEffects.Item_Click3:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Item_Click3"));
                    break;

                case FXsoundEffects.NoMoney:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/NoMoney"));
                    break;

                case FXsoundEffects.Nope:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Nope"));
                    break;
                case FXsoundEffects.Nope1:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Nope1"));
                    break;
                case FXsoundEffects.Null_Item:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Null_Item"));
                    break;
                case FXsoundEffects.PickUp:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/PickUp"));
                    break;
                case FXsoundEffects.Purchase:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Purchase"));
                    break;
                case FXsoundEffects.Select_Liquid:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Select_Liquid"));
                    break;
                case FXsoundEffects.Tab:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/Tab"));
                    break;
                case FXsoundEffects.ToolBox_Show:
                    fxSound.PlayOneShot((AudioClip)Resources.Load("Sfx/Fx/ToolBox_Show"));
                    break;
            }
        }
    }

    /// <summary>
    /// Looks up a per-object clip by its id under Sfx/FarmItems. Unlike the other methods it
    /// ignores the effect setting, and it returns null with a log line when no asset has that name.
    /// </summary>
    public AudioClip GetSoundFromObjectId(string objectId)
    {
        AudioClip r_clip = (AudioClip)Resources.Load("Sfx/FarmItems/" + objectId);
        if(r_clip == null){Debug.Log("No hay un sonido para el objeto " + objectId);}
        return r_clip;
    }

    /// <summary>
    /// Returns a clip for an object and action pair, or null when effects are disabled or the pair
    /// has no clip; the caller does the playing.
    /// </summary>
    public AudioClip GetSoundFromObjectType(ObjectTypes objectType, SoundTypes soundType)
    {
        AudioClip r_clip = null;

        if (GameManager.GetFxSound())
        {
            // Pairs with no case, such as FarmHolder with Use or Break, or Egg with Use, leave the
            // clip null.
            switch (objectType)
            {
                case ObjectTypes.FarmHolder:
                    switch (soundType)
                    {
                        case SoundTypes.Hit:
                            // A range of 1 to 5 yields FarmItem_Hit1 to FarmItem_Hit4.
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/Farm/FarmItem_Hit" + Random.Range(1, 5));
                            break;
                    }
                    break;
                case ObjectTypes.Toolbox:
                    switch (soundType)
                    {
                        case SoundTypes.Use:
                            // Toolbox reuses the actions for its own events: Use plays Buy, Hit
                            // plays Open and Break plays Close.
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/ToolBox/Buy");
                            break;
                        case SoundTypes.Hit:
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/ToolBox/Open");
                            break;
                        case SoundTypes.Break:
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/ToolBox/Close");
                            break;
                    }
                    break;
                case ObjectTypes.Syringe:
                    switch (soundType)
                    {
                        case SoundTypes.Use:
                            // The syringe borrows the glass hit and break clips for Hit and Break;
                            // Use picks Liquid_Use1 to Liquid_Use3.
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/Jeringa/Liquid_Use" + Random.Range(1, 4));
                            break;
                        case SoundTypes.Hit:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Glass_Hit" + Random.Range(1, 3));
                            break;
                        case SoundTypes.Break:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Glass_Break" + Random.Range(1, 3));
                            break;
                    }
                    break;

                case ObjectTypes.Egg:
                    switch (soundType)
                    {
                        case SoundTypes.Hit:
                            // An egg hit reuses the hammer use clips, and an egg break plays the
                            // creature birth sound.
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/Hammer/Use" + Random.Range(1, 5));
                            break;
                        case SoundTypes.Break:
                            r_clip = (AudioClip)Resources.Load("Sfx/Creatures/Homun/Born");
                            break;
                    }
                    break;
                case ObjectTypes.Hammer:
                    switch (soundType)
                    {
                        case SoundTypes.Use:
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/Hammer/Use" + Random.Range(1, 5));
                            break;
                        case SoundTypes.Hit:
                            // A hammer hit uses metal hit variants 1 and 2.
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Metal_Hit" + Random.Range(1, 3));
                            break;
                    }
                    break;
                case ObjectTypes.Porra:
                    switch (soundType)
                    {
                        case SoundTypes.Use:
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/Porra/Use" + Random.Range(1, 4));
                            break;
                        case SoundTypes.Hit:
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/Porra/Hit" + Random.Range(1, 3));
                            break;
                        case SoundTypes.Break:
                            // Porra, Knife and Metal all share the single Metal_Break clip.
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Metal_Break");
                            break;
                    }
                    break;
                case ObjectTypes.Knife:
                    switch (soundType)
                    {
                        case SoundTypes.Use:
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/Knife/Use" + Random.Range(1, 3));
                            break;
                        case SoundTypes.Hit:
                            r_clip = (AudioClip)Resources.Load("Sfx/Objects/Knife/Hit" + Random.Range(1, 3));
                            break;
                        case SoundTypes.Break:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Metal_Break");
                            break;
                    }
                    break;
                case ObjectTypes.Glass:
                    switch (soundType)
                    {
                        case SoundTypes.Hit:
                            // A range of 1 to 3 gives only variants 1 and 2 for these physics
                            // clips.
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Glass_Hit" + Random.Range(1, 3));
                            break;
                        case SoundTypes.Break:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Glass_Break" + Random.Range(1, 3));
                            break;
                    }
                    break;
                case ObjectTypes.Metal:
                    switch (soundType)
                    {
                        case SoundTypes.Hit:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Metal_Hit" + Random.Range(1, 3));
                            break;
                        case SoundTypes.Break:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Metal_Break");
                            break;
                    }
                    break;
                case ObjectTypes.Plastic:
                    switch (soundType)
                    {
                        case SoundTypes.Hit:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Plastic_Hit" + Random.Range(1, 3));
                            break;
                        case SoundTypes.Break:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Plastic_Break");
                            break;
                    }
                    break;
                case ObjectTypes.Wood:
                    switch (soundType)
                    {
                        case SoundTypes.Hit:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Wood_Hit" + Random.Range(1, 3));
                            break;
                        case SoundTypes.Break:
                            r_clip = (AudioClip)Resources.Load("Sfx/Physics/Wood_Break" + Random.Range(1, 3));
                            break;
                    }
                    break;
            }
        }
        // This log also fires whenever effects are disabled, because the switch is skipped and the
        // clip stays null.
        if (r_clip == null) { Debug.Log("No hay un sonido para el objeto " + objectType + " en accion: " + soundType); }
        return r_clip;
    }

    /// <summary>
    /// Polls the music setting every frame, so a change made anywhere takes effect on the next
    /// frame. Restarting the clip when it ends is what repeats the ambient track.
    /// </summary>
    private void Update()
    {
        if (GameManager.GetMusicSound())
        {
            if (!backgroundSound.isPlaying)
            {
                backgroundSound.Play();
            }
        }
        else
        {
            if (backgroundSound.isPlaying)
            {
                backgroundSound.Stop();
            }
        }
    }
}
