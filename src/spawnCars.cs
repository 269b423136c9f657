using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spawnCars : MonoBehaviour
{
    [SerializeField] private GameObject[] Cars;
    /// <summary>
    /// Lane x-centres, symmetric around zero; a car lands in one chosen uniformly.
    /// </summary>
    float[] pos = new float[]{-1.9f, -0.65f, 0.65f, 1.9f};

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Spawn());
    }
    // Every 2 second, this function will loop
    IEnumerator Spawn()
    {
        while(true)
        {
            //Instantiate the obstacle cars using random type and in four different lane
            Instantiate(Cars[Random.Range(0, Cars.Length)],
            new Vector3(pos[Random.Range(0, pos.Length)], 6, 0),
            Quaternion.Euler(new Vector3(-270f, 90, -90f)));
            // The loop never ends, so spawning continues until this object is destroyed.
            yield return new WaitForSeconds(2);
        }
    }

}
