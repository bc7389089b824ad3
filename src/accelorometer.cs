/*
 * Moves the object sideways by device tilt, at most speed units per second.
 */
using System;
using UnityEngine;

[System.Serializable]
public class accelorometer : MonoBehaviour
{
    public float speed;
    public accelorometer() {
        speed = 10.0F;
    }
    void Update()
    {
        Vector3 dir = Vector3.zero;
        dir.x = -Input.acceleration.x;
        // Only x is set, so this clamps it to ±1; e.g. x = 0.5 at 60 fps moves 0.5 × 10 / 60 ≈
        // 0.083 units a frame, mirrored.
        if (dir.sqrMagnitude > 1) dir.Normalize(); // Ограничиваем амплитуду вектора направления
        dir *= Time.deltaTime;
        transform.Translate(dir * speed);
    }
}
