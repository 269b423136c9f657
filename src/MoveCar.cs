using UnityEngine;

public class MoveCar : MonoBehaviour
{
    public float speed = 1.5f;

    // Update is called once per frame
    void Update()
    {
        // Forward here moves the car down the screen because of the spawn rotation; below -5.5 it
        // has left the view.
        transform.Translate(Vector3.forward * Time.deltaTime * speed);
        //destroy the obstacle car
        if(transform.position.y <= -5.5f)
        {
            Destroy(gameObject);
        }
    }
}
