using UnityEngine;

// The names of the clips that an AI plays; AIAnimations sets them from its assigned clips.
public class AIController : MonoBehaviour
{
    public  string  idleAnimation = "idle";
    public  string  walkAnimation = "walk";
    public  string  runAnimation = "run";
    public  string  fightAnimation = "fight";
    public  string  fightAltAnimation = "fightAlt";
    public  string  hitAnimation = "hit";
    public  string  dieAnimation = "die";
}
