using UnityEngine;

/// <summary>
/// Eases only the y toward the target plus Distancia, leaving x and z alone.
/// </summary>
public class smoothfollow : MonoBehaviour
{
    public Transform target; // target
    private Transform thisTransform; // The transform that this script is attached to.
    private Vector2 velocity;
    public float smoothTime = 0.3F; // The amount of time it will take for the camera to catch up to its target position.
    float Distancia= 3.5f;
    // Start is called before the first frame update
    void Start()
    {
        thisTransform = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // velocity.y carries SmoothDamp state between frames and must not be reset; the target is
        // 3.5 above.
        float posY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y + Distancia, ref velocity.y, smoothTime);
        thisTransform.position = new Vector3(thisTransform.position.x, posY, thisTransform.position.z);
    }
}
