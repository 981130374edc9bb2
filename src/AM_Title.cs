/*
 * Holds AudioClip references assigned in the editor on a subclass of AM. It adds no behaviour, so
 * other code reads these public fields and passes them on for playback.
 */
using UnityEngine;

public class AM_Title : AM
{
    #region Button AudioClips
    public AudioClip btnFallSnd01;
    public AudioClip btnFallSnd02;
    public AudioClip btnFallSnd03;
    #endregion

    /// <summary>
    /// The arrays hold several clips for the same event, and their lengths are set in the editor.
    /// </summary>
    public AudioClip[] slimeHit;
    public AudioClip[] slimeDisappear;

    public AudioClip chestFall;
    public AudioClip rankup_chest;
    public AudioClip lootbox_open;
    public AudioClip lootboxFall;
    public AudioClip lootbox_label_gold_label_music;
    public AudioClip lootbox_label_gold_label;
    public AudioClip chest_multi_item_appear;
    public AudioClip show_loot_result_list;

    public AudioClip outsiderTransfer;
    public AudioClip new_background_unlock;

    public AudioClip hit_title;
    public AudioClip title_fall;
}
