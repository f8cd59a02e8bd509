/*
 * Switches the scene between day and night when F1 is released, read through Unity's Input rather
 * than ControlFreak2. Each frame it eases the light intensity, fog density, fog colour and
 * reflection intensity toward the chosen set of targets, while the skybox swaps at once.
 */
using UnityEngine;

public class SimpleDayNight : MonoBehaviour
{
    [Header("Base Settings")]
    public Light SceneLight;
    public Color DayFogColor;
    public Material DaySkybox;

    [Header("Night Settings")]
    public float NightIntensity;
    public float NightReflectionIntensity;
    public Color NightFogColor;
    public Material NightSkybox;
    public float LerpTime = 15.0f;

    [Header("Day Settings")]
    public float DayIntensity = 1.0f;
    public float DayFogDensity = 0.015f;
    public float DayReflectionIntensity = 1.0f;
    public float NightFogDensity = 0.05f;



    private bool InDay = true;

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.F1))
        {
            InDay = !InDay;
        }

        // Day
        if (InDay)
        {
            // Each frame closes a fraction LerpTime * Time.deltaTime of the gap, clamped at 1.
            // With the default 15 and 0.02 s that is 30% of the remaining difference, so values
            // approach the target without a fixed end time.
            SceneLight.intensity = Mathf.Lerp(SceneLight.intensity, DayIntensity, LerpTime * Time.deltaTime);
            RenderSettings.skybox = DaySkybox;
            RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, DayFogDensity, LerpTime * Time.deltaTime);
            RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, DayFogColor, LerpTime * Time.deltaTime);
            RenderSettings.reflectionIntensity = Mathf.Lerp(RenderSettings.reflectionIntensity, DayReflectionIntensity, LerpTime * Time.deltaTime);
        }
        // Night
        else
        {
            SceneLight.intensity = Mathf.Lerp(SceneLight.intensity, NightIntensity, LerpTime * Time.deltaTime);
            RenderSettings.skybox = NightSkybox;
            RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, NightFogDensity, LerpTime * Time.deltaTime);
            RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, NightFogColor, LerpTime * Time.deltaTime);
            RenderSettings.reflectionIntensity = Mathf.Lerp(RenderSettings.reflectionIntensity, NightReflectionIntensity, LerpTime * Time.deltaTime);
        }
    }
}
