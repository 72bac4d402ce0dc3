/*
 * Holds the game's sound-effect clips and plays them through one shared AudioSource. The object
 * survives scene loads, so any scene can reach it through Instance. Each public Play method puts
 * its clip on that source and starts it, so a new effect cuts off whatever effect was playing.
 */
using UnityEngine;

/// <summary>
/// The game's sound effects, kept across scenes; each plays its own clip through the source.
/// </summary>
public class AudioMaster : MonoBehaviour
{
    private static AudioMaster instance;
    public static AudioMaster Instance { get { return instance; } }

    public AudioSource source;

    public AudioClip ability_AddArmor;
    public AudioClip ability_AddDmg;
    public AudioClip ability_Heal;
    public AudioClip ability_Hit;
    public AudioClip ability_SubArmor;
    public AudioClip ability_SubDmg;
    public AudioClip battleDeath;
    public AudioClip battleHeartBeat;
    public AudioClip battleHit;
    public AudioClip battleRebirth;
    public AudioClip breakTaunt;
    public AudioClip cashManipulation;
    public AudioClip chargedUp;
    public AudioClip drawCardsTokens;
    public AudioClip mergeElectric;
    public AudioClip newDay;
    public AudioClip newPlayerLevel;
    public AudioClip raidFound;
    public AudioClip raidsShieldBought;
    public AudioClip rewardScaleUp;
    public AudioClip rewardSlideIn;

    void Awake()
    {
        // The newest instance always replaces the stored one, so a copy created later becomes the
        // one Instance returns.
        instance = this;
        // Keeps this object alive after the scene that created it unloads.
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        // Only the stored instance clears the reference, so destroying an older copy leaves a
        // newer one reachable.
        if (instance == this)
        {
            instance = null;
        }
    }

    private void Play(AudioClip clip)
    {
        // Assigning the clip before Play makes the source start this clip from its beginning.
        source.clip = clip;
        source.Play();
    }

    public void PlayAbility_AddArmor() { Play(ability_AddArmor); }
    public void PlayAbility_AddDmg() { Play(ability_AddDmg); }
    public void PlayAbility_Heal() { Play(ability_Heal); }
    public void PlayAbility_Hit() { Play(ability_Hit); }
    public void PlayAbility_SubArmor() { Play(ability_SubArmor); }
    public void PlayAbility_SubDmg() { Play(ability_SubDmg); }
    public void PlayBattleDeath() { Play(battleDeath); }
    public void PlayBattleHeartBeat() { Play(battleHeartBeat); }
    public void PlayBattleHit() { Play(battleHit); }
    public void PlayBattleRebirth() { Play(battleRebirth); }
    public void PlayBreakTaunt() { Play(breakTaunt); }
    public void PlayCashManipulation() { Play(cashManipulation); }
    public void PlayChargedUp() { Play(chargedUp); }
    public void PlayDrawCardsTokens() { Play(drawCardsTokens); }
    public void PlayMergeElectric() { Play(mergeElectric); }
    public void PlayNewDay() { Play(newDay); }
    public void PlayNewPlayerLevel() { Play(newPlayerLevel); }
    public void PlayRaidFound() { Play(raidFound); }
    public void PlayRaidsShieldBought() { Play(raidsShieldBought); }
    public void PlayRewardScaleUp() { Play(rewardScaleUp); }
    public void PlayRewardSlideIn() { Play(rewardSlideIn); }

    /// <summary>
    /// Stops the source only while it is playing the charged-up clip.
    /// </summary>
    public void StopChargedUp()
    {
        // The source keeps its last clip after it ends, so this also matches when charged-up was
        // the last effect played. If another effect has replaced it since, that effect is left
        // playing.
        if (source.clip == chargedUp)
        {
            source.Stop();
        }
    }
}
