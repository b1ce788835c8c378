/*
 * Plain class whose two public static counters are shared across the program.
 */
using UnityEngine;

public class StaticValues
{
    public static int questionCounter = 0;
    public static int AppelsDeVendeursRounds;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
