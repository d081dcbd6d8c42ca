/*
 * Typewriter effect: every Speed seconds, one more character of the current string appears.
 */
using UnityEngine;
using System.Collections;
using  UnityEngine.UI;

public class textAnimation : MonoBehaviour {

 public Text TextArea;
 public string[] Strings;
 int stringIndex;
 int CharIndex;
 public float Speed = 0.1f;

	void Start () 
    { 
     StartCoroutine("DisplayTimer"); 
    }

	void Update ()
    {
    }

 IEnumerator DisplayTimer()
 {
  while( true )
  {
    yield return new WaitForSeconds( Speed );
    
    // Using <= shows the full text as well; "Hi" shows "", "H" and then "Hi" before the text stops
    // changing.
    if( CharIndex <= Strings[stringIndex].Length)
        {
   TextArea.text = Strings[stringIndex].Substring(0,CharIndex);
   CharIndex ++;
        }
    
}
 }
}
