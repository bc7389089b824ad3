/*
 * Handles taps and scoring. A tap raycasts from the camera, remembers the hit ball's position and
 * colour, and runs that ball's chack check directly. If nothing was destroyed, the player loses 10
 * points. Otherwise each popped ball starts scoresCalculation, which pays by the shared destroyed
 * tally after 0.2 s and then resets it. The score exists only as the integer text of scoreText,
 * which is parsed and rewritten on every change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class clickdetecting : MonoBehaviour
{
    /// <summary>
    /// Tally of balls popped since the last payout; chack raises it and scoresCalculation clears
    /// it.
    /// </summary>
    public static int destroyed = 0;
    public Material score10;
    public Material score30;
    public Material score50;
    public Material score100;
    public Material score150;
    public Material score200;
    public Material score250;
    public Material score3000;
    public GameObject scoreParticle;
    public GUIText scoreText;
    public AudioClip crackSound;
    private Color color;
    /// <summary>
    /// Position and colour of the last tapped ball, reused for the score popups after the delay.
    /// </summary>
    private Vector3 ballPosition;
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            var ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Only hits within 30 units on objects with a rigidbody count; anything else is
            // ignored.
            if (Physics.Raycast(ray, out hit, 30) && hit.rigidbody)
            {

                ballPosition = hit.collider.transform.position;
                color = hit.collider.renderer.material.color;
                // Called directly so only the tapped ball is checked; chack raises destroyed in
                // this same call if it found a match, and the test below relies on that.
                hit.collider.gameObject.GetComponent<chack>().Start(); // Проверяем именно эти сферы, а другие не надо.
                this.audio.volume = 0.7F;
                this.audio.PlayOneShot(this.crackSound);
                if (destroyed <= 0)
                {

                    // The penalty is skipped below 10, so the score never goes negative; e.g. at 7
                    // a lone tap costs nothing.
                    if (Int32.Parse(scoreText.text) >= 10)
                    {
                        GameObject newscoreParticle = (GameObject)Instantiate(scoreParticle, ballPosition - new Vector3(0, 0, 0.3f), Quaternion.identity);
                        newscoreParticle.renderer.material = score10;
                        newscoreParticle.renderer.material.color = color;
                        scoreText.text = "" + (Int32.Parse(scoreText.text) - 10);
                    }


                }


            }
        }
    }

    public virtual IEnumerator scoresCalculation()
    {
        // The wait lets the chain reach neighbours in later frames before the tally is read.
        yield return new WaitForSeconds(0.2F);
        // Payout by tally: 3→30, 4→50, 5→100, 6→150, 7→200, 8→250, more than 8→300; a tally of 1
        // or 2 earns nothing.
        if (destroyed == 3)
        {
            GameObject score1 = (GameObject)Instantiate(scoreParticle, ballPosition - new Vector3(0, 0, 0.3f), Quaternion.identity);
            score1.renderer.material = score30;
            score1.renderer.material.color = color;
            scoreText.text = "" + (Int32.Parse(scoreText.text) + 30);
        }
        if (destroyed == 4)
        {
            GameObject score2 = (GameObject)Instantiate(scoreParticle, ballPosition - new Vector3(0, 0, 0.3f), Quaternion.identity);
            score2.renderer.material = score50;
            score2.renderer.material.color = color;
            scoreText.text = "" + (Int32.Parse(scoreText.text) + 50);
        }
        if (destroyed == 5)
        {
            GameObject score3 = (GameObject)Instantiate(scoreParticle, ballPosition - new Vector3(0, 0, 0.3f), Quaternion.identity);
            score3.renderer.material = score100;
            score3.renderer.material.color = color;
            scoreText.text = "" + (Int32.Parse(scoreText.text) + 100);
        }
        if (destroyed == 6)
        {
            GameObject score4 = (GameObject)Instantiate(scoreParticle, ballPosition - new Vector3(0, 0, 0.3f), Quaternion.identity);
            score4.renderer.material = score150;
            score4.renderer.material.color = color;
            scoreText.text = "" + (Int32.Parse(scoreText.text) + 150);
        }
        if (destroyed == 7)
        {
            GameObject score5 = (GameObject)Instantiate(scoreParticle, ballPosition - new Vector3(0, 0, 0.3f), Quaternion.identity);
            score5.renderer.material = score200;
            score5.renderer.material.color = color;
            scoreText.text = "" + (Int32.Parse(scoreText.text) + 200);
        }
        if (destroyed == 8)
        {
            GameObject score6 = (GameObject)Instantiate(scoreParticle, ballPosition - new Vector3(0, 0, 0.3f), Quaternion.identity);
            score6.renderer.material = score250;
            score6.renderer.material.color = color;
            scoreText.text = "" + (Int32.Parse(scoreText.text) + 250);
        }
        if (destroyed > 8)
        {
            GameObject score7 = (GameObject)Instantiate(scoreParticle, ballPosition - new Vector3(0, 0, 0.3f), Quaternion.identity);
            score7.renderer.material = score3000;
            score7.renderer.material.color = color;
            scoreText.text = "" + (Int32.Parse(scoreText.text) + 300);
        }
        // Every coroutine started by the chain resets the tally, so one started later sees only
        // the balls popped after an earlier reset.
        destroyed = 0;
    }
}
