/*
 * Shows the current objective text. On Awake it reads objective.json and enables only
 * textos[objectiveNumber] among the first four entries. textos needs at least four entries, and
 * objectiveNumber must be 0 to 3.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectiveManager : MonoBehaviour
{
    SaveLoadManager sm;

    Objective ob;
    public List<GameObject> textos;

    public static int currentObjectiveNumber = 0;

    private void Awake()
    {
        sm = FindObjectOfType<SaveLoadManager>();

        string json = sm.LoadJsonAsExternalResource("objective.json");
        ob = JsonUtility.FromJson<Objective>(json);

        textos[ob.objectiveNumber].SetActive(true);

        for (int i = 0; i < 4; i ++)
        {
            if (i != ob.objectiveNumber)
            {
                textos[i].SetActive(false);
            }
        }
    }

    public void ObjectiveChanger(int objectiveNumber)
    {
        string json = sm.LoadJsonAsExternalResource("objective.json");
        ob = JsonUtility.FromJson<Objective>(json);
        // The entry hidden is the one stored in objective.json when this runs, not one shown by an
        // earlier call.
        textos[ob.objectiveNumber].SetActive(false);
        textos[objectiveNumber].SetActive(true);
    }
}
