using UnityEngine;

/// <summary>
/// Shakes its object around the position it had when the shake started: every interval seconds it
/// jumps to a random offset of up to intensity on each axis, until duration has passed, then goes
/// back to the start.
/// </summary>
public class CamShaker : MonoBehaviour
{
    private Vector3 shkStart;
    private float intensity;
    private float timeLeft;
    private float interval;
    private float nextJump;
    private bool shaking;

    /// <summary>
    /// A new shake while one runs keeps the first start position.
    /// </summary>
    public void Shake(float intensity, float duration, float interval)
    {
        if (!shaking)
        {
            shkStart = transform.position;
        }

        this.intensity = intensity;
        this.timeLeft = duration;
        this.interval = interval;
        nextJump = 0.0f;
        shaking = true;
    }

    public void StopShake()
    {
        if (!shaking)
        {
            return;
        }

        shaking = false;
        transform.position = shkStart;
    }

    /// <summary>
    /// Moves the start position along with the camera when it is panned during a shake.
    /// </summary>
    public void AdjustShkStart(Vector3 offset)
    {
        shkStart += offset;
    }

    void Update()
    {
        if (!shaking)
        {
            return;
        }

        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0.0f)
        {
            StopShake();
            return;
        }

        nextJump -= Time.deltaTime;
        if (nextJump <= 0.0f)
        {
            nextJump = interval;
            transform.position = shkStart + new Vector3(Random.Range(-intensity, intensity),
                Random.Range(-intensity, intensity), Random.Range(-intensity, intensity));
        }
    }
}
