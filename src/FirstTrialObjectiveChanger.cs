/*
 * When the player enters this trigger, with no button press needed, loads objective.json and
 * replaces the stored objective with ObjectiveNumber, then notifies ObjectiveManager and saves. It
 * does none of this if the stored value is 0 or 1.
 */
using UnityEngine;

public class FirstTrialObjectiveChanger : MonoBehaviour
{
    public int ObjectiveNumber;

    public Objective objective;

    private SaveLoadManager sm;

    private ObjectiveManager om;

    private string loaded;


    // Start is called before the first frame update
    void Start()
    {
        sm = Object.FindObjectOfType<SaveLoadManager>();
        om = Object.FindObjectOfType<ObjectiveManager>();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.name == "Player" || col.name == "Player(Clone)"){
            loaded = sm.LoadJsonAsExternalResource("objective.json");
            
            objective = JsonUtility.FromJson<Objective>(loaded);
            
            // Example: a stored 2 becomes ObjectiveNumber, while a stored 0 or 1 is left unchanged
            // and nothing is written.
            if(objective.objectiveNumber != 1 && objective.objectiveNumber != 0){
                objective.objectiveNumber = ObjectiveNumber;
                om.ObjectiveChanger(ObjectiveNumber);
                string jSonString = JsonUtility.ToJson(objective);
                sm.WriteJsonToExternalResource("objective.json", jSonString);
            }
            
            
            
        }
    }
}
