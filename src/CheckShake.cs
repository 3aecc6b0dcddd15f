using UnityEngine;

public class CheckShake : MonoBehaviour {
    public static bool shaked = false;
    float kEraseAccelerationThreshold = 2.0f;
    // Use this for initialization
    void Start() {
        // A shake from an earlier visit must not solve the level again.
        shaked = false;
    }

    // Update is called once per frame
    void Update() {
        //****** Telefonu sallamayı tespit etmek için*******

        Vector3 accelerationVector = Input.acceleration;
        float x = accelerationVector.x;
        float y = accelerationVector.y;
        float z = accelerationVector.z;

        // At rest gravity alone gives a length near 1, so the threshold of 2 needs a clear jolt.
        float vectorLength = Mathf.Sqrt((x * x) + (y * y) + (z * z));

        if (vectorLength >= this.kEraseAccelerationThreshold)
        {
            Debug.Log("seykid");
            // Stays set until the level is loaded again.
            shaked = true;
        }

    }
}
