/*
 * When the player stands in this trigger and presses "Action", reads the saved objective from
 * objective.json and, unless it already equals ctrObjective1, replaces it with ObjectiveNumber,
 * tells the ObjectiveManager and writes the file back.
 */
using UnityEngine;

public class AlternativeObjectiveSetter : MonoBehaviour
{
    public int ObjectiveNumber;

    public Objective objective;

    private SaveLoadManager sm;

    private ObjectiveManager om;

    private string loaded;

    public int ctrObjective1;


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
                loaded = sm.LoadJsonAsExternalResource("objective.json");
            
                objective = JsonUtility.FromJson<Objective>(loaded);
                
                // Example: with ctrObjective1 = 3, a stored 3 leaves everything as is, while a
                // stored 2 becomes ObjectiveNumber.
                if(objective.objectiveNumber != ctrObjective1){
                    objective.objectiveNumber = ObjectiveNumber;
                    om.ObjectiveChanger(ObjectiveNumber);
                    string jSonString = JsonUtility.ToJson(objective);
                    sm.WriteJsonToExternalResource("objective.json", jSonString);

                }
            }
            
        }
    }
}
