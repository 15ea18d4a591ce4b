/*
 * When any collider enters the trigger, spawns the map prefab Resources/Maps/{mapName} and
 * destroys the scene object named previousMap. Instantiated maps get a "(Clone)" suffix, so
 * previousMap has to match that name.
 */
using UnityEngine;

public class MapSpawner : MonoBehaviour
{
    public string mapName;
    GameObject map;
    public string previousMap;
    void OnTriggerEnter2D(Collider2D trigger){
        map = (GameObject)Resources.Load("Maps/" + mapName);
          if(!map.activeInHierarchy)
        {   
            Instantiate(map);
        }
         GameObject other = GameObject.Find(previousMap);
        if(other != null && other.activeInHierarchy){
            Destroy(other);
        } 
    }
}
