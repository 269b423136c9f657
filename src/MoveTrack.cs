using UnityEngine;

public class MoveTrack : MonoBehaviour
{
    [SerializeField] private GameObject track;
    public float speed = 1.5f;

    // Update is called once per frame
    void Update()
    {
        //move the track along with the car
        transform.Translate(Vector3.down * Time.deltaTime * speed);
        // Each segment recycles itself once it scrolls past -7.5, spawning its replacement at y =
        // 12, so the track prefab must carry this script to keep the road endless.
        if(transform.position.y <= -7.5f)
        {
            //Instantiate the new track as the old one goes off the screen
            Instantiate(track, new Vector3(0, 12, 0), Quaternion.identity);
            //Destroy the old track
            Destroy(gameObject);
        }
    }
}
