// Replacement for Standard Assets' AutoMoveAndRotate utility: moves and turns its transform each
// Update while enabled.
using UnityEngine;

public class AutoMoveAndRotate : MonoBehaviour
{
    public Vector3andSpace moveUnitsPerSecond = new Vector3andSpace();
    public Vector3andSpace rotateDegreesPerSecond = new Vector3andSpace();

    void Update()
    {
        transform.position = transform.position + moveUnitsPerSecond.value * Time.deltaTime;
        transform.Rotate(rotateDegreesPerSecond.value * Time.deltaTime);
    }

    public class Vector3andSpace
    {
        public Vector3 value;
    }
}
