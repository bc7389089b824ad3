/*
 * Checks a ball for touching neighbours with the same tag. On a match it enables the neighbour's
 * chack, bursts particles in this ball's colour, adds once to clickdetecting.destroyed, starts the
 * delayed scoring and destroys itself. Unity runs Start on a neighbour enabled this way if it has
 * not run yet, so the check spreads through the touching group.
 */
using System;
using UnityEngine;

[System.Serializable]
public class chack : MonoBehaviour
{

    public GameObject particle;
    private bool count;
    public chack() {
        count = true;
    }
    public virtual void Start()
    {
        GameObject container = GameObject.Find("Container");
        rigidbody.position = new Vector3(rigidbody.position.x, rigidbody.position.y, 0);
        Vector3 pos = transform.position;
        foreach (Transform item in container.transform)
        {

            // As a side effect every ball under Container is flattened to z 0, so the distance
            // test is 2D.
            item.position = new Vector3(item.position.x, item.position.y, 0 ); // Избавляемся от проблем дистанции
            pos.z = 0;
            float dist = (item.position - pos).sqrMagnitude;

            // Squared distance 0 is this ball itself; the upper bound 0.1 means centres closer
            // than about 0.316 units.
            if (dist > 0.0001f && dist < 0.1f)
            { // Математическая проблема округления обходится тем, что 0.0001f и 0.1f означает зону соприкосновения


                if (this.gameObject.tag == item.gameObject.tag)
                {

                    ((chack)item.gameObject.GetComponent(typeof(chack))).enabled = true;
                    Color[] colors = particle.GetComponent<ParticleAnimator>().colorAnimation;
                    colors[0] = this.renderer.material.color;
                    colors[1] = this.renderer.material.color;
                    colors[2] = this.renderer.material.color;
                    colors[3] = this.renderer.material.color;
                    colors[4] = this.renderer.material.color;
                    particle.GetComponent<ParticleAnimator>().colorAnimation = colors;
                    Instantiate(particle, this.transform.position, this.transform.rotation);
                    // count makes a ball add at most one to the tally, even if it touches several
                    // matches.
                    if (count)
                    {
                        clickdetecting.destroyed += 1;
                        if (Time.timeScale != 0) ((clickdetecting)Camera.main.GetComponent(typeof(clickdetecting))).StartCoroutine(((clickdetecting)Camera.main.GetComponent(typeof(clickdetecting))).scoresCalculation());
                        count = false;
                    }
                    Destroy(this.gameObject);

                }

            }
        }
    }


}
