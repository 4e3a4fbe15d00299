/*
 * IsDead makes ObjectActivator load data for the configured nextLevel.
 */
using UnityEngine;

public class FinalEnemy : MonoBehaviour
{
    public int nextLevel;

    public void IsDead()
    {
        FindObjectOfType<ObjectActivator>().DataLoadUnload(nextLevel);
    }
}
