/*
 * Pans the camera with a left-button drag, kept inside four Frame transforms. Update calls MoveCam
 * each frame: a press stores the cursor as the anchor and sets CheckDrag, and a release clears it.
 * While dragging, each axis is tested against the anchor with a dead band of dis pixels. With
 * CanMove false, presses and releases are ignored and the camera stays still.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {

    public Transform[] Frame;
    bool CheckDrag;
    Vector3 StartPosition;
    public float dis = 100;
    public float speed = 10;
    Vector3 Mousepos;
    public bool CanMove=true;


	// Use this for initialization
	void Start () {
        StartPosition = transform.position;
        Mousepos = Input.mousePosition;
	}
    void MoveCam()
    {
        if (CanMove)
        {
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                CheckDrag = true;
                Mousepos = Input.mousePosition;
            }
            if (CheckDrag)
            {
                Vector3 MouseCur = Input.mousePosition;
                // Both tests on an axis pass while the cursor is within dis of the anchor, so
                // their moves cancel where both limits allow them. Example with dis 100 and anchor
                // x 500: at x 650 only this test passes (750 > 500, while 550 < 500 fails), and
                // the camera moves left.
                if (MouseCur.x + dis > Mousepos.x)
                {
                    // Frame[3] is the left limit, Frame[1] the right, Frame[2] the bottom and
                    // Frame[0] the top, so Frame needs four entries.
                    if (transform.position.x >= Frame[3].transform.position.x)
                    {
                        transform.Translate(Vector3.left * Time.deltaTime * speed);
                    }
                }
                if (MouseCur.x - dis < Mousepos.x)
                {
                    if (transform.position.x <= Frame[1].transform.position.x)
                    {
                        transform.Translate(Vector3.right * Time.deltaTime * speed);
                    }
                }
                if (MouseCur.y + dis > Mousepos.y)
                {
                    if (transform.position.y >= Frame[2].transform.position.y)
                    {
                        transform.Translate(Vector3.down * Time.deltaTime * speed);
                    }
                }
                if (MouseCur.y - dis < Mousepos.y)
                {
                    if (transform.position.y <= Frame[0].transform.position.y)
                    {
                        transform.Translate(Vector3.up * Time.deltaTime * speed);
                    }
                }
            }
            if (Input.GetKeyUp(KeyCode.Mouse0))
            {
                CheckDrag = false;
            }
        }
    }
	// Update is called once per frame
	void Update () {

        MoveCam();
	}
}
