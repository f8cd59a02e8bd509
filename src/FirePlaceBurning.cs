using UnityEngine;

/// <summary>
/// A fire place that starts burning when the player gives it wood: its fire, light and sound come on.
/// </summary>
public class FirePlaceBurning : MonoBehaviour
{
    public GameObject Fire;
    public Light FireLight;
    public AudioSource FireSound;
    public bool burning;

    public void givewood()
    {
        Fire.SetActive(true);
        FireLight.enabled = true;
        FireSound.Play();
        burning = true;
    }
}
