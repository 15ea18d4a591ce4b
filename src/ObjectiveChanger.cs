/*
 * Defines the Objective record saved in objective.json. It also defines a trigger that, when the
 * player presses "Action" inside it, sets the objective to ObjectiveNumber, notifies
 * ObjectiveManager and saves the file.
 */
using UnityEngine;

[System.Serializable]
public class Objective{
    public int objectiveNumber;
}

public class ObjectiveChanger : MonoBehaviour
{
    public int ObjectiveNumber;

    public Objective objective;

    private SaveLoadManager sm;

    private ObjectiveManager om;



    // Start is called before the first frame update
    void Start()
    {
        sm = Object.FindObjectOfType<SaveLoadManager>();
        om = Object.FindObjectOfType<ObjectiveManager>();
        
    }

    private void OnTriggerStay2D(Collider2D col)
    {
        if(col.name == "Player" || col.name == "Player(Clone)"){
            if(Input.GetButtonDown("Action")){
                // The file is not read first: the record has only this one field, so overwriting
                // it loses nothing.
                objective.objectiveNumber = ObjectiveNumber;
                om.ObjectiveChanger(ObjectiveNumber);
                string jSonString = JsonUtility.ToJson(objective);
                sm.WriteJsonToExternalResource("objective.json", jSonString);
            }
        }
    }
}
