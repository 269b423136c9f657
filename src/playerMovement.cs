using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class playerMovement : MonoBehaviour
{
    public float speed = 2.0f;
    private bool restarting;

    // Update is called once per frame
    void Update()
    {
        //control the game with the left and right key
        float dir = Input.GetAxisRaw("Horizontal");
        Vector3 movement = new Vector3(dir, 0, 0);
        // Normalizing keeps the step at exactly speed units per second whether the axis reads -1
        // or 1, and leaves zero input as no movement.
        transform.Translate(movement.normalized * Time.deltaTime * speed);
    }
    private void OnCollisionStay(Collision collision)
    {
        /*
         * When crashed into another car,
         * the game will restart in 1 second
        */
        if (collision.gameObject.CompareTag("Car") && !restarting)
        {
            // Set before starting the coroutine because OnCollisionStay fires every physics step
            // while touching; without the flag each step would queue another reload.
            restarting = true;
            StartCoroutine(Wait());
        }
    }
    //this method will wait for 1 sec, then restart the level
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1);
        // Reloading the scene also resets restarting, since a fresh player is created.
        Application.LoadLevel(Application.loadedLevel);
    }
}
