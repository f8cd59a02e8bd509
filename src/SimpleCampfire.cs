/*
 * Switches a fire's light, sound and particle systems off and on, alternating with each call to
 * Interaction.
 */
using UnityEngine;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;

[RequireComponent(typeof(Collider))]
public class SimpleCampfire : MonoBehaviour
{
    [Header("Campfire Settings")]
    public EbsPrefab Prefab;
    public AudioSource FireAudioSource;
    public Light FireLight;
    public ParticleSystem[] FireParticles;

    /// <summary>
    /// Starts false, so the first Interaction sets it true and turns the fire off; the second call
    /// turns it back on.
    /// </summary>
    private bool IsActive;


    #region Main Methods

    public void Interaction()
    {
        IsActive = !IsActive;

        // Active
        if (IsActive)
        {
            // Light and audio are optional and skipped when unset, but every element of
            // FireParticles must be assigned.
            if (FireLight != null)
                FireLight.enabled = false;

            if (FireAudioSource != null)
                FireAudioSource.enabled = false;

            foreach (ParticleSystem ps in FireParticles)
                ps.Stop();
        }
            // Inactive
        else
        {

            if (FireLight != null)
                FireLight.enabled = true;

            if (FireAudioSource != null)
                FireAudioSource.enabled = true;

            foreach (ParticleSystem ps in FireParticles)
                ps.Play();
        }
    }

    #endregion
}
