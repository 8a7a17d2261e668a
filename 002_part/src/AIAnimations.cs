/*
 * At Awake, copies the names of the assigned animation clips into the AIController on this object
 * or its children, so the controller refers to animations by name. Idle, walk and fight are always
 * copied.
 */
using UnityEngine;

public class AIAnimations : MonoBehaviour
{
    public	AnimationClip	idle;
    public	AnimationClip	walk;
    public	AnimationClip	run;
    public	AnimationClip	fight;
	public	AnimationClip	fightAlt;
    public	AnimationClip	hit;
    public	AnimationClip	die;

    AIController        aiController;

    void    Awake()
    {
        // Searches this GameObject first, then its children.
        aiController = gameObject.GetComponentInChildren<AIController>();
        aiController.idleAnimation = idle.name;
        aiController.walkAnimation = walk.name;
        aiController.fightAnimation = fight.name;
		// When an optional clip is left unassigned, the controller's matching name field is not
		// overwritten and keeps its existing value.
		if (fightAlt != null)
		{
			aiController.fightAltAnimation = fightAlt.name;
		}
        if (run != null)
            aiController.runAnimation = run.name;
        if (hit != null)
            aiController.hitAnimation = hit.name;
        if (die != null)
            aiController.dieAnimation = die.name;
    }
}
