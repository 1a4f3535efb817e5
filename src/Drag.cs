/*
 * Makes a tk2d-sprite tool follow the mouse and, while it is held, runs one step of a scene task
 * picked by the object's name and the step flags on GameManager.Instance. A press pauses the
 * tool's iTween idle motion and moves the shared guide "Arrow" to that step's target. Each drag
 * frame moves the tool, clamps it for some tools, and tests whether it lies in the step's target
 * rectangle. Inside that rectangle, sprites fade out or in a little each frame, or a one-shot step
 * fires. When a step ends, its flag is cleared and a next-step method is called on the scene1,
 * scene2 or scene5 object. A release snaps the tool back to its start position, resumes its idle
 * motion and hides the arrow; scene objects are looked up by name on every call.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity raises OnMouseDown, OnMouseDrag and OnMouseUp only for objects with a collider. This
/// attribute makes Unity add a BoxCollider when Drag is attached, so those handlers can fire.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only its z is read: it is the depth passed to Camera.ScreenToWorldPoint in OnMouseDown and
    /// OnMouseDrag. Both calls must use the same depth, or the offset taken on press will not line
    /// up with the drag positions.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the pointer, taken at press time. Adding it back
    /// during drag keeps the grab point under the cursor. Example: object at (1, 0) and pointer at
    /// (0.5, 0.2) give an offset of (0.5, -0.2); a later pointer at (2, 1) then places the object
    /// at (2.5, 0.8).
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Home position, captured in Start. OnMouseUp writes it back, so every release that reaches
    /// this component puts the tool back where it began.
    /// </summary>
    public Vector3 pos;
    /// <summary>
    /// Sorting order of the tk2dSprite on this object, read once in Start.
    /// </summary>
    public int sortOrder;
    /// <summary>
    /// Raised at the start of OnMouseDown, before any tool-specific work. The null checks at the
    /// call sites cover the case where no handler is subscribed.
    /// </summary>
    public event Action ActionDownEvent;
    /// <summary>
    /// Raised on every OnMouseDrag frame, after the raw follow position is written but before the
    /// welder and shower clamps. Handlers therefore see the unclamped position for those two tools.
    /// </summary>
    public event Action ActionMoveEvent;
    /// <summary>
    /// Raised in OnMouseUp after the object has already been put back at pos. Handlers see the home
    /// position, not the release point.
    /// </summary>
    public event Action ActionUpEvent;

    /// <summary>
    /// Press handler. It records the grab offset, raises ActionDownEvent, then runs a separate if
    /// block for each tool and step flag. Each block pauses that tool's tween and calls downArrow
    /// with the target coordinates of that step. The blocks are independent ifs, not else-ifs. If
    /// several flags for the same tool were true, each matching block would run and the last
    /// downArrow call would decide where the arrow ends up.
    /// </summary>
    void OnMouseDown()
    {
        // The pointer is turned into world space at depth screenPoint.z, and offset is taken as
        // object minus pointer, so OnMouseDrag can add it back.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        if (ActionDownEvent != null) ActionDownEvent();
        // shower1 and shower2 lead to the same arrow spot, (0.11, 0.24). The blocks differ only in
        // which flag gates them.
        if (gameObject.transform.name == "shower" && GameManager.Instance.shower1 == true)
        {
            iTween.Pause(GameObject.Find("shower"));
            downArrow(0.11f, 0.24f);
            // downArrow has already set this alpha to 1. This line and the matching ones below
            // repeat it after the arrow is moved.
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "shower" && GameManager.Instance.shower2 == true)
        {
            iTween.Pause(GameObject.Find("shower"));
            downArrow(0.11f, 0.24f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        // The towel and sponge blocks have no flag condition, so pressing either always pauses it
        // and shows the arrow at (0.11, 0.24).
        if (gameObject.transform.name == "towel")
        {
            iTween.Pause(GameObject.Find("towel"));
            downArrow(0.11f, 0.24f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "sponge")
        {
            iTween.Pause(GameObject.Find("sponge"));
            downArrow(0.11f, 0.24f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        // Eight welder steps follow, one per flag from welder1 to welder8. Each points the arrow
        // at a different spot. These spots sit next to the rectangles tested for the same flag in
        // OnMouseDrag.
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder1 == true)
        {
            iTween.Pause(GameObject.Find("welder"));
            downArrow(1.3f, 0.16f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder2 == true)
        {
            iTween.Pause(GameObject.Find("welder"));
            downArrow(0.18f, -0.47f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder3 == true)
        {
            iTween.Pause(GameObject.Find("welder"));
            downArrow(1f, -0.92f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder4 == true)
        {
            iTween.Pause(GameObject.Find("welder"));
            downArrow(-0.9f, -1.46f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder5 == true)
        {
            iTween.Pause(GameObject.Find("welder"));
            downArrow(2.4f, -1.42f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder6 == true)
        {
            iTween.Pause(GameObject.Find("welder"));
            downArrow(0.55f, 1.09f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder7 == true)
        {
            iTween.Pause(GameObject.Find("welder"));
            downArrow(-0.58f, 0.02f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder8 == true)
        {
            iTween.Pause(GameObject.Find("welder"));
            downArrow(1.91f, 0.13f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }

        // Six hummer steps follow the same pattern, gated by hummer1 to hummer6, each with its own
        // arrow position.
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer1 == true)
        {
            iTween.Pause(GameObject.Find("hummer"));
            downArrow(0.2f, -0.15f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer2 == true)
        {
            iTween.Pause(GameObject.Find("hummer"));
            downArrow(1.3f, -0.35f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer3 == true)
        {
            iTween.Pause(GameObject.Find("hummer"));
            downArrow(1.95f, 0.42f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer4 == true)
        {
            iTween.Pause(GameObject.Find("hummer"));
            downArrow(1.37f, 0.98f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }

        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer5 == true)
        {
            iTween.Pause(GameObject.Find("hummer"));
            downArrow(-0.29f, -1.22f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer6 == true)
        {
            iTween.Pause(GameObject.Find("hummer"));
            downArrow(1.48f, -1.29f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Runs once before the first frame. It stores the editor-placed position and sorting order, so
    /// later drags cannot change the home position.
    /// </summary>
    void Start()
    {
        pos = gameObject.transform.position;
        // Reads a tk2dSprite on this same object. GetComponent returns null if there is none, and
        // the SortingOrder access would then throw.
        sortOrder = this.gameObject.GetComponent<tk2dSprite>().SortingOrder;
    }

    /// <summary>
    /// Unity calls this every frame while the button is held after a press on this collider, even
    /// if the pointer does not move. The progress in the zone blocks below therefore builds up per
    /// held frame, not per pixel of movement. The method moves the tool, raises the move event,
    /// clamps it, then runs the zone blocks in order. Each block is gated by the object name, the
    /// step flag and a target rectangle.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Pointer in world space plus the press offset gives the tool position that keeps the grab
        // point fixed under the cursor.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // z is forced to 0, so the tool stays on the sprite plane whatever depth
        // ScreenToWorldPoint returned.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);

        if (ActionMoveEvent != null) ActionMoveEvent();
        // This clamp overwrites the position set above. For example, a raw target of (5, 2)
        // becomes (3.64, 1.65), so the welder cannot leave that box.
        if (gameObject.transform.name == "welder")
        {
            gameObject.transform.position = new Vector3(Mathf.Clamp(curPosition.x, -4.24f, 3.64f), Mathf.Clamp(curPosition.y, -3.3f, 1.65f), 0f);
        }
        // The shower gets a wider box, x from -5 to 5 and y from -3.3 to 2.6. Other tools are not
        // clamped.
        if (gameObject.transform.name == "shower")
        {
            gameObject.transform.position = new Vector3(Mathf.Clamp(curPosition.x, -5f, 5f), Mathf.Clamp(curPosition.y, -3.3f, 2.6f), 0f);
        }
        // Each welder block tests a strict-inequality rectangle on the clamped position plus its
        // own flag. For welder1 that is x in (0.91, 1.74) and y in (-0.94, -0.4). The rectangles
        // and the faded sprite change per flag, but the flow stays the same: fade while the sprite
        // is visible, then finish.
        if (gameObject.transform.name == "welder")
        {
            if ((gameObject.transform.position.x > 0.91f && gameObject.transform.position.y > -0.94f) && (gameObject.transform.position.x < 1.74f && gameObject.transform.position.y < -0.4f && GameManager.Instance.welder1))
            {
                print("Welder in the react");
                // Inside the zone the tool's tween stays paused and the guide arrow is hidden
                // while the step is worked.
                iTween.Pause(GameObject.Find("welder"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                // The step keeps going while the target sprite still has alpha above zero. Each
                // held frame takes 0.005 off it, so from an alpha of 1 about 200 frames inside the
                // rectangle are needed, roughly 3.3 seconds at 60 frames per second.
                if (GameObject.Find("crack2").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();
                    // Starting the welding sound only when it is not already playing stops it from
                    // restarting on every drag frame.
                    if (!GameObject.Find("welding").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("welding").GetComponent<AudioSource>().Play();
                    }
                    // The new colour keeps RGB at white and changes only alpha. Any tint on the
                    // crack sprite is replaced by white on the first frame.
                    GameObject.Find("crack2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("crack2").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    // Finish branch, reached on the first drag frame where the alpha is no longer
                    // above zero. It stops the effects and sound, clears welder1 so this block
                    // cannot match again, and hands control to scene1.WelderMove2.
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("welding").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.welder1 = false;
                    GameObject.Find("scene1").GetComponent<scene1>().WelderMove2();
                }
            }
        }
        if (gameObject.transform.name == "welder")
        {
            // Second welder step: rectangle x in (-0.2, 0.64), y in (-1.61, -0.87). It fades
            // crack1 and finishes through WelderMove3.
            if ((gameObject.transform.position.x > -0.2f && gameObject.transform.position.y > -1.61f) && (gameObject.transform.position.x < 0.64f && gameObject.transform.position.y < -0.87f && GameManager.Instance.welder2))
            {
                print("Welder in the react");
                iTween.Pause(GameObject.Find("welder"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                if (GameObject.Find("crack1").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
                    if (!GameObject.Find("welding").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("welding").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("crack1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("crack1").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("welding").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.welder2 = false;
                    GameObject.Find("scene1").GetComponent<scene1>().WelderMove3();
                }
            }
        }
        if (gameObject.transform.name == "welder")
        {
            // Third welder step: rectangle x in (-0.736, 1.3), y in (-2, -1.4). It fades crack7
            // and finishes through WelderMove4.
            if ((gameObject.transform.position.x > -0.736f && gameObject.transform.position.y > -2f) && (gameObject.transform.position.x < 1.3f && gameObject.transform.position.y < -1.4f && GameManager.Instance.welder3))
            {
                print("Welder in the react");
                iTween.Pause(GameObject.Find("welder"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                if (GameObject.Find("crack7").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
                    if (!GameObject.Find("welding").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("welding").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("crack7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("crack7").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("welding").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.welder3 = false;
                    GameObject.Find("scene1").GetComponent<scene1>().WelderMove4();
                }
            }
        }
        if (gameObject.transform.name == "welder")
        {
            // Fourth welder step: rectangle x in (-1.5, -0.465), y in (-2.8, -1.9). It fades
            // crack4 and finishes through WelderMove5.
            if ((gameObject.transform.position.x > -1.5f && gameObject.transform.position.y > -2.8f) && (gameObject.transform.position.x < -0.465f && gameObject.transform.position.y < -1.9f && GameManager.Instance.welder4))
            {
                print("Welder in the react");
                iTween.Pause(GameObject.Find("welder"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                if (GameObject.Find("crack4").GetComponent<tk2dSprite>().color.a > 0)
                {
                    if (!GameObject.Find("welding").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("welding").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("crack4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("crack4").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("welding").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.welder4 = false;
                    GameObject.Find("scene1").GetComponent<scene1>().WelderMove5();
                }
            }
        }
        if (gameObject.transform.name == "welder")
        {
            // Fifth welder step: rectangle x in (2, 2.8), y in (-2.75, -2). Unlike the earlier
            // steps, its finish also removes the welder's dragging.
            if ((gameObject.transform.position.x > 2f && gameObject.transform.position.y > -2.75f) && (gameObject.transform.position.x < 2.8f && gameObject.transform.position.y < -2f && GameManager.Instance.welder5))
            {
                print("Welder in the react");
                iTween.Pause(GameObject.Find("welder"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                if (GameObject.Find("crack3").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();
                    if (!GameObject.Find("welding").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("welding").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("crack3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("crack3").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    // Destroying this Drag component (and the collider below) ends mouse handling
                    // on the welder. Unity destroys components at the end of the frame, so the
                    // rest of this method still runs now. OnMouseUp never follows, so the welder
                    // is not snapped back to pos.
                    Destroy(GameObject.Find("welder").GetComponent<Drag>());
                    Destroy(GameObject.Find("welder").GetComponent<BoxCollider>());
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("welding").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.welder5 = false;
                    // The last scene1 welder step hands over to scene1.WelderMove6 after its flag
                    // is cleared.
                    GameObject.Find("scene1").GetComponent<scene1>().WelderMove6();
                }
            }
        }

        if (gameObject.transform.name == "welder")
        {
            // Sixth welder step, the first one that reports to the scene2 object. Rectangle x in
            // (0.15, 0.9), y in (-0.026, 0.61); it fades frontcrack.
            if ((gameObject.transform.position.x > 0.15f && gameObject.transform.position.y > -0.026f) && (gameObject.transform.position.x < 0.9f && gameObject.transform.position.y < 0.61f && GameManager.Instance.welder6))
            {
                print("Welder in the react");
                iTween.Pause(GameObject.Find("welder"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                if (GameObject.Find("frontcrack").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();
                    if (!GameObject.Find("welding").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("welding").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("frontcrack").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("frontcrack").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("welding").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.welder6 = false;
                    // Completion goes to scene2.WelderMove1, so this step calls into a different
                    // scene object than welder1 to welder5 do.
                    GameObject.Find("scene2").GetComponent<scene2>().WelderMove1();
                }
            }
        }
        if (gameObject.transform.name == "welder")
        {
            // Seventh welder step: rectangle x in (-1.23, 0), y in (-1, -0.33). It fades leftcrack
            // and finishes through scene2.WelderMove2.
            if ((gameObject.transform.position.x > -1.23f && gameObject.transform.position.y > -1f) && (gameObject.transform.position.x < 0f && gameObject.transform.position.y < -0.33f && GameManager.Instance.welder7))
            {
                print("Welder in the react");
                iTween.Pause(GameObject.Find("welder"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                if (GameObject.Find("leftcrack").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();
                    if (!GameObject.Find("welding").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("welding").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("leftcrack").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("leftcrack").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("welding").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.welder7 = false;
                    GameObject.Find("scene2").GetComponent<scene2>().WelderMove2();
                }
            }
        }
        if (gameObject.transform.name == "welder")
        {
            // Eighth welder step: rectangle x in (1.17, 2.2), y in (-1.11, -0.34). It fades
            // rightcrack, and like step five it removes the welder's Drag and collider when done.
            if ((gameObject.transform.position.x > 1.17f && gameObject.transform.position.y > -1.11f) && (gameObject.transform.position.x < 2.2f && gameObject.transform.position.y < -0.34f && GameManager.Instance.welder8))
            {
                print("Welder in the react");
                iTween.Pause(GameObject.Find("welder"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                if (GameObject.Find("rightcrack").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();
                    if (!GameObject.Find("welding").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("welding").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("rightcrack").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("rightcrack").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    Destroy(GameObject.Find("welder").GetComponent<Drag>());
                    Destroy(GameObject.Find("welder").GetComponent<BoxCollider>());
                    GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("welding").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.welder8 = false;
                    GameObject.Find("scene2").GetComponent<scene2>().WelderMove3();
                }
            }
        }
        // Hummer steps are one-shot. The first drag frame inside the rectangle with the flag set
        // does everything at once, with no alpha progress. This class does not clear the hummer
        // flag; checks stop because the Drag component destroys itself.
        if (gameObject.transform.name == "hummer")
        {
            if ((gameObject.transform.position.x > -1.64f && gameObject.transform.position.y > -1.71f) && (gameObject.transform.position.x < 0.49f && gameObject.transform.position.y < 0.05f && GameManager.Instance.hummer1))
            {
                print("hummer in the react");
                // Steps one to five stop the hummer's tweens outright, while step six only pauses
                // them.
                iTween.Stop(GameObject.Find("hummer"));
                // Removing Drag and the collider ends input on the hummer. As with the welder,
                // OnMouseUp will not run, so the tool stays where it landed instead of returning
                // to pos.
                Destroy(GameObject.Find("hummer").GetComponent<Drag>());
                Destroy(GameObject.Find("hummer").GetComponent<BoxCollider>());
                // The isPlaying guard keeps the hit sound from restarting if it is still playing
                // from an earlier step.
                if (!GameObject.Find("hum").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("hum").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                // Hands over to scene1.HummerMove1. Hummer steps one to three go to scene1, and
                // four to six go to scene2.
                GameObject.Find("scene1").GetComponent<scene1>().HummerMove1();
            }
        }
        if (gameObject.transform.name == "hummer")
        {
            if ((gameObject.transform.position.x > -0.7f && gameObject.transform.position.y > -2f) && (gameObject.transform.position.x < 1.4f && gameObject.transform.position.y < -0.088f && GameManager.Instance.hummer2))
            {
                print("hummer in the react");
                iTween.Stop(GameObject.Find("hummer"));
                Destroy(GameObject.Find("hummer").GetComponent<Drag>());
                Destroy(GameObject.Find("hummer").GetComponent<BoxCollider>());
                if (!GameObject.Find("hum").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("hum").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("scene1").GetComponent<scene1>().HummerMove2();
            }
        }

        if (gameObject.transform.name == "hummer")
        {
            if ((gameObject.transform.position.x > 0.36f && gameObject.transform.position.y > -1.66f) && (gameObject.transform.position.x < 2.12f && gameObject.transform.position.y < 0.43f && GameManager.Instance.hummer3))
            {
                print("hummer in the react");
                iTween.Stop(GameObject.Find("hummer"));
                Destroy(GameObject.Find("hummer").GetComponent<Drag>());
                Destroy(GameObject.Find("hummer").GetComponent<BoxCollider>());
                if (!GameObject.Find("hum").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("hum").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("scene1").GetComponent<scene1>().HummerMove3();
            }
        }

        if (gameObject.transform.name == "hummer")
        {
            // Fourth hummer step: rectangle x in (-0.94, 1.69), y in (-0.72, 1.36). It reports to
            // scene2.HummerMove1.
            if ((gameObject.transform.position.x > -0.94f && gameObject.transform.position.y > -0.72f) && (gameObject.transform.position.x < 1.69f && gameObject.transform.position.y < 1.36f && GameManager.Instance.hummer4))
            {
                print("hummer in the react");
                iTween.Stop(GameObject.Find("hummer"));
                Destroy(GameObject.Find("hummer").GetComponent<Drag>());
                Destroy(GameObject.Find("hummer").GetComponent<BoxCollider>());
                if (!GameObject.Find("hum").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("hum").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("scene2").GetComponent<scene2>().HummerMove1();
            }
        }

        if (gameObject.transform.name == "hummer")
        {
            // Fifth hummer step: rectangle x in (-2.15, 0.1), y in (-3.1, 1.31), the largest
            // hummer zone.
            if ((gameObject.transform.position.x > -2.15f && gameObject.transform.position.y > -3.1f) && (gameObject.transform.position.x < 0.1f && gameObject.transform.position.y < 1.31f && GameManager.Instance.hummer5))
            {
                print("hummer in the react");
                iTween.Stop(GameObject.Find("hummer"));
                Destroy(GameObject.Find("hummer").GetComponent<Drag>());
                Destroy(GameObject.Find("hummer").GetComponent<BoxCollider>());
                if (!GameObject.Find("hum").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("hum").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("scene2").GetComponent<scene2>().HummerMove2();
            }
        }

        if (gameObject.transform.name == "hummer")
        {
            // Sixth hummer step: rectangle x in (-0.46, 1.73), y in (-3.14, -1.42).
            if ((gameObject.transform.position.x > -0.46f && gameObject.transform.position.y > -3.14f) && (gameObject.transform.position.x < 1.73f && gameObject.transform.position.y < -1.42f && GameManager.Instance.hummer6))
            {
                print("hummer in the react");
                // Pause is used here where the earlier hummer steps use Stop, so the hummer's
                // tweens are left paused rather than removed.
                iTween.Pause(GameObject.Find("hummer"));
                Destroy(GameObject.Find("hummer").GetComponent<Drag>());
                Destroy(GameObject.Find("hummer").GetComponent<BoxCollider>());
                if (!GameObject.Find("hum").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("hum").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("scene2").GetComponent<scene2>().HummerMove3();
            }
        }
        // Both shower steps share the rectangle x in (-2.23, 2.69), y in (-2.97, 0.1). Which one
        // runs depends only on whether shower1 or shower2 is set.
        if (gameObject.transform.name == "shower")
        {
            if ((gameObject.transform.position.x > -2.23f && gameObject.transform.position.y > -2.97f) && (gameObject.transform.position.x < 2.69f && gameObject.transform.position.y < 0.1f && GameManager.Instance.shower1))
            {
                print("hummer in the react");
                iTween.Pause(GameObject.Find("shower"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                // shower1 fades the "car" sprite by 0.005 per held frame, about 200 frames from an
                // alpha of 1. While it fades, the drop particles and the s_sound loop run.
                if (GameObject.Find("car").GetComponent<tk2dSprite>().color.a > 0)
                {
                    if (!GameObject.Find("s_sound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("s_sound").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("drop").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("car").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("car").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    GameObject.Find("s_sound").GetComponent<AudioSource>().Stop();
                    GameObject.Find("drop").GetComponent<ParticleSystem>().Stop();
                    // Only Drag is removed here, not the collider. The shower stops following the
                    // mouse and, with no OnMouseUp, stays where it was released.
                    Destroy(GameObject.Find("shower").GetComponent<Drag>());
                    GameManager.Instance.shower1 = false;
                    // Once the flag is cleared, control passes to scene5.shower1.
                    GameObject.Find("scene5").GetComponent<scene5>().shower1();
                }
            }
        }
        // The shower2 step fades car1 while changing two other sprite groups at the same time.
        if (gameObject.transform.name == "shower")
        {
            if ((gameObject.transform.position.x > -2.23f && gameObject.transform.position.y > -2.97f) && (gameObject.transform.position.x < 2.69f && gameObject.transform.position.y < 0.1f && GameManager.Instance.shower2))
            {
                print("hummer in the react");
                iTween.Pause(GameObject.Find("shower"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                if (GameObject.Find("car1").GetComponent<tk2dSprite>().color.a > 0)
                {
                    if (!GameObject.Find("s_sound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("s_sound").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("drop").GetComponent<ParticleSystem>().Play();
                    // car1 loses only 0.002 per frame, so this step takes about 500 held frames
                    // from an alpha of 1. That is longer than shower1.
                    GameObject.Find("car1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("car1").GetComponent<tk2dSprite>().color.a - 0.002f);
                    // s1 to s4 fade at 0.003 per frame alongside car1. The sponge step later
                    // raises these same four sprites back up.
                    GameObject.Find("s1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s1").GetComponent<tk2dSprite>().color.a - 0.003f);
                    GameObject.Find("s2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s2").GetComponent<tk2dSprite>().color.a - 0.003f);
                    GameObject.Find("s3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s3").GetComponent<tk2dSprite>().color.a - 0.003f);
                    GameObject.Find("s4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s4").GetComponent<tk2dSprite>().color.a - 0.003f);
                    // d1 to d6 gain 0.003 alpha per frame while showering. The towel step later
                    // fades these same six sprites out.
                    GameObject.Find("d1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d1").GetComponent<tk2dSprite>().color.a + 0.003f);
                    GameObject.Find("d2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d2").GetComponent<tk2dSprite>().color.a + 0.003f);
                    GameObject.Find("d3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d3").GetComponent<tk2dSprite>().color.a + 0.003f);
                    GameObject.Find("d4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d4").GetComponent<tk2dSprite>().color.a + 0.003f);
                    GameObject.Find("d5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d5").GetComponent<tk2dSprite>().color.a + 0.003f);
                    GameObject.Find("d6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d6").GetComponent<tk2dSprite>().color.a + 0.003f);
                }
                else
                {
                    GameObject.Find("s_sound").GetComponent<AudioSource>().Stop();
                    GameObject.Find("drop").GetComponent<ParticleSystem>().Stop();
                    Destroy(GameObject.Find("shower").GetComponent<Drag>());
                    GameManager.Instance.shower2 = false;
                    GameObject.Find("scene5").GetComponent<scene5>().shower2();
                }
            }
        }
        // The sponge has no step flag. Any drag frame inside x (-2.64, 2.69), y (-3.11, 0.1)
        // counts while its Drag component exists.
        if (gameObject.transform.name == "sponge")
        {
            if ((gameObject.transform.position.x > -2.64f && gameObject.transform.position.y > -3.11f) && (gameObject.transform.position.x < 2.69f && gameObject.transform.position.y < 0.1f))
            {
                print("hummer in the react");
                iTween.Pause(GameObject.Find("sponge"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                // Only s1's alpha decides when the step is done. s2 to s4 are raised in step with
                // it but are not checked. Example: from an alpha of 0, s1 needs about 334 frames
                // at 0.003 to reach 1.
                if (GameObject.Find("s1").GetComponent<tk2dSprite>().color.a < 1f)
                {
                    GameObject.Find("s1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s1").GetComponent<tk2dSprite>().color.a + 0.003f);
                    GameObject.Find("s2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s2").GetComponent<tk2dSprite>().color.a + 0.003f);
                    GameObject.Find("s3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s3").GetComponent<tk2dSprite>().color.a + 0.003f);
                    GameObject.Find("s4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s4").GetComponent<tk2dSprite>().color.a + 0.003f);
                }
                else
                {
                    // When done, the sponge loses its Drag component and scene5.sponge1 takes
                    // over. Nothing here resets s1, so a later press could not restart this step.
                    Destroy(GameObject.Find("sponge").GetComponent<Drag>());
                    GameObject.Find("scene5").GetComponent<scene5>().sponge1();
                }
            }
        }
        // The towel uses the same rectangle as the sponge and also has no flag. It fades d1 to d6
        // at rates from 0.004 to 0.007 per frame.
        if (gameObject.transform.name == "towel")
        {
            if ((gameObject.transform.position.x > -2.64f && gameObject.transform.position.y > -3.11f) && (gameObject.transform.position.x < 2.69f && gameObject.transform.position.y < 0.1f))
            {
                print("hummer in the react");
                iTween.Pause(GameObject.Find("towel"));
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                // Only d1 is checked. From an alpha of 1, d1 takes 250 frames at 0.004, while d4
                // and d5 at 0.007 pass zero after about 143 frames and keep going lower.
                if (GameObject.Find("d1").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("d1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d1").GetComponent<tk2dSprite>().color.a - 0.004f);
                    GameObject.Find("d2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d2").GetComponent<tk2dSprite>().color.a - 0.005f);
                    GameObject.Find("d3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d3").GetComponent<tk2dSprite>().color.a - 0.006f);
                    GameObject.Find("d4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d4").GetComponent<tk2dSprite>().color.a - 0.007f);
                    GameObject.Find("d5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d5").GetComponent<tk2dSprite>().color.a - 0.007f);
                    GameObject.Find("d6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d6").GetComponent<tk2dSprite>().color.a - 0.005f);
                }
                else
                {
                    // When d1 is no longer above zero, the towel stops being draggable and
                    // scene5.towel1 is called.
                    Destroy(GameObject.Find("towel").GetComponent<Drag>());
                    GameObject.Find("scene5").GetComponent<scene5>().towel1();
                }
            }
        }
    }

    /// <summary>
    /// Release handler. Unity calls it only if this component still exists. Tools whose step
    /// destroyed Drag during the drag skip it and keep their last position.
    /// </summary>
    void OnMouseUp()
    {
        // Makes sure the OS cursor is visible after a drag.
        Cursor.visible = true;
        // The tool is snapped back to the position saved in Start, whether or not the step made
        // progress. A half-faded sprite keeps its current alpha for the next drag.
        gameObject.transform.position = pos;
        if (ActionUpEvent != null) ActionUpEvent();
        // For every welder flag still set, the tween is resumed, the arrow hidden, and the flare,
        // sparks and welding sound stopped. This way an unfinished weld does not keep its effects
        // running after release. The blocks are separate ifs, as in OnMouseDown.
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder1 == true)
        {
            iTween.Resume(GameObject.Find("welder"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("welding").GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder2 == true)
        {
            iTween.Resume(GameObject.Find("welder"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("welding").GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder3 == true)
        {
            iTween.Resume(GameObject.Find("welder"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("welding").GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder4 == true)
        {
            iTween.Resume(GameObject.Find("welder"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("welding").GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder5 == true)
        {
            iTween.Resume(GameObject.Find("welder"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("welding").GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder6 == true)
        {
            iTween.Resume(GameObject.Find("welder"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("welding").GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder7 == true)
        {
            iTween.Resume(GameObject.Find("welder"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("welding").GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "welder" && GameManager.Instance.welder8 == true)
        {
            iTween.Resume(GameObject.Find("welder"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("welding").GetComponent<AudioSource>().Stop();
        }
        // Hummer releases only resume the tween and hide the arrow. The hummer starts no sound or
        // particles while dragging, so there is nothing else to stop.
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer1 == true)
        {
            iTween.Resume(GameObject.Find("hummer"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer2 == true)
        {
            iTween.Resume(GameObject.Find("hummer"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer3 == true)
        {
            iTween.Resume(GameObject.Find("hummer"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer4 == true)
        {
            iTween.Resume(GameObject.Find("hummer"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer5 == true)
        {
            iTween.Resume(GameObject.Find("hummer"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer6 == true)
        {
            iTween.Resume(GameObject.Find("hummer"));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        // On release, the shower's tween is resumed and a looping ScaleTo to 1.1 is started, with
        // time 0.1 for shower1 and 0.3 for shower2. The water effects are stopped too.
        if (gameObject.transform.name == "shower" && GameManager.Instance.shower1 == true)
        {
            iTween.Resume(GameObject.Find("shower"));
            iTween.ScaleTo(GameObject.Find("shower"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            GameObject.Find("drop").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("s_sound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (gameObject.transform.name == "shower" && GameManager.Instance.shower2 == true)
        {
            iTween.Resume(GameObject.Find("shower"));
            iTween.ScaleTo(GameObject.Find("shower"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            GameObject.Find("drop").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("s_sound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        // The sponge and towel have no flag check on release. While their Drag exists, each
        // release restarts a looping 1.1 scale tween, with time 0.4 for the sponge and 0.2 for the
        // towel.
        if (gameObject.transform.name == "sponge")
        {
            iTween.Resume(GameObject.Find("sponge"));
            iTween.ScaleTo(GameObject.Find("sponge"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (gameObject.transform.name == "towel")
        {
            iTween.Resume(GameObject.Find("towel"));
            iTween.ScaleTo(GameObject.Find("towel"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
    }

    /// <summary>
    /// Moves the shared "Arrow" object to (pX, pY) and restarts its down-pointing effect. First it
    /// hides the arrow and stops its iTween tweens, then it removes any DownArrowEffect or
    /// LeftArrowEffect so only the new DownArrowEffect drives it. The two-argument Vector3
    /// constructor sets z to 0. GameObject.Find returns only active objects, so an inactive or
    /// missing "Arrow" makes these calls throw.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        iTween.Stop(GameObject.Find("Arrow"));
        // Both effect types are checked, so an arrow last set up as a left-pointing effect is also
        // cleared before the down effect is added.
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
        GameObject.Find("Arrow").transform.position = new Vector3(pX, pY);
        // A new DownArrowEffect is added after the move, so its motion starts from the new
        // position.
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }


    /// <summary>
    /// Same sequence as downArrow, applied to the object named "Arrow1": hide, stop tweens, remove
    /// both effect types, move to (pX, pY, 0), add DownArrowEffect, show.
    /// </summary>
    public void downArrow1(float pX, float pY)
    {
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        iTween.Stop(GameObject.Find("Arrow1"));
        if (GameObject.Find("Arrow1").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>());
        }
        GameObject.Find("Arrow1").transform.position = new Vector3(pX, pY);
        GameObject.Find("Arrow1").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// Same sequence again for the object named "Arrow2". The three arrows are handled
    /// independently, so moving one leaves the others where they are.
    /// </summary>
    public void downArrow2(float pX, float pY)
    {
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        iTween.Stop(GameObject.Find("Arrow2"));
        if (GameObject.Find("Arrow2").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow2").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow2").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow2").GetComponent<LeftArrowEffect>());
        }
        GameObject.Find("Arrow2").transform.position = new Vector3(pX, pY);
        GameObject.Find("Arrow2").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }

}
