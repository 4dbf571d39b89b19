/*
 * Shakes the camera while the shake counter is above zero. At normal time scale the counter falls
 * by decreaseFactor per second, and each frame the camera takes its current x, the y saved in
 * OnEnable and z 10.85, plus a random offset of up to shakeAmount. The public methods set strength
 * and decay: Shake lasts about 0.22 seconds (1 / 4.5), ShakeMedio and ShakeGrande 0.4 seconds.
 */
using UnityEngine;

public class cameraTremer : MonoBehaviour
{
    public float shakeAmount = 0.08f;
    public float decreaseFactor = 4.5f;

    private Vector3 originalPos;
    private Transform camTransform;

    private float shake = 0;
    private bool eterno;
    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        originalPos = camTransform.localPosition;
    }

    void LateUpdate()
    {
        // With the game paused or slowed, the shake neither moves the camera nor decays.
        if (Time.timeScale == 1)
        {
            if (shake > 0)
            {
                Vector3 v = camTransform.position;
                v.y = originalPos.y;
                v.z = 10.85f;
                camTransform.localPosition = v + Random.insideUnitSphere * shakeAmount;

                if (!eterno)
                    shake -= Time.deltaTime * decreaseFactor;
            }
            else
            {
                shake = 0f;
            }
        }
    }

    public void Shake()
    {
        shake = 1f; shakeAmount = 0.08f; decreaseFactor = 4.5f;
    }
    /// <summary>
    /// eterno stops the decay, so this shake lasts until ShakeEternoFinalizar clears it and lets it
    /// fade over 2 seconds.
    /// </summary>
    public void ShakeEterno()
    {
        shake = 1f; shakeAmount = 0.045f; decreaseFactor = 1f; eterno = true;
    }
    public void ShakeEternoFinalizar()
    {
        shake = 1f; shakeAmount = 0.1f; decreaseFactor = 0.5f; eterno = false;
    }
    public void ShakeMedio()
    {
        shake = 1f; shakeAmount = 0.25f; decreaseFactor = 2.5f;
    }
    public void ShakeGrande()
    {
        shake = 1f; shakeAmount = 0.45f; decreaseFactor = 2.5f;
    }
}
