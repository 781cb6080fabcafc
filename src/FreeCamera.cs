/*
 * Flies a free camera body: LateUpdate applies mouse yaw to this object and clamped pitch to
 * rotateRoot, while FixedUpdate applies axis input as velocity changes on the required Rigidbody.
 * Horizontal and forward input follow the body's yaw, upward input follows world up, and Left
 * Shift speeds both.
 */
using UnityEngine;

[RequireComponent( typeof( Rigidbody ) )]
public class FreeCamera : MonoBehaviour
{
    [SerializeField]
    private Vector3 force;

    [SerializeField]
    private float rotateSpeed;

    [SerializeField]
    private Vector3 moveArea;

    [SerializeField]
    private Vector3 boundsCenter;

    [SerializeField]
    private Transform rotateRoot;

    [SerializeField]
    private float snapToAreaForce = 100;

    private Rigidbody rb;

    void Awake()
    {
        rb = GetComponent<Rigidbody>();
    }

    void LateUpdate()
    {
        var addAngle = rotateSpeed;
        if( Input.GetKey( KeyCode.LeftShift ) )
        {
            addAngle *= 2;
        }

        var rot = rotateRoot.localRotation.eulerAngles;
        rot.x -= Input.GetAxis( "Mouse Y" ) * addAngle * Time.deltaTime;
        // Repeat wraps a negative angle into 0 to 360, e.g. -10 becomes 350, so the range checks
        // below see one form.
        rot.x = Mathf.Repeat( rot.x, 360 );
        
        // Pitch is held at 80 or 275 degrees at most: 200 snaps to 275 and 120 snaps to 80.
        if ( rot.x > 180 && rot.x < 270 )
        {
            rot.x = 275;
        }
        else if ( rot.x < 180 && rot.x > 80 )
        {
            rot.x = 80;
        }
        
        rotateRoot.localEulerAngles = rot;

        // Yaw goes on this transform and pitch on rotateRoot, so relative movement forces stay
        // level.
        rot = transform.localRotation.eulerAngles;
        rot.y += Input.GetAxis( "Mouse X" ) * addAngle * Time.deltaTime;
        transform.localEulerAngles = rot;
    }

    void FixedUpdate()
    {
        Vector3 moveForce = Vector3.zero;
        moveForce.x = Input.GetAxis( "Horizontal" ) * force.x;
        moveForce.z = Input.GetAxis( "Vertical" ) * force.z;

        Vector3 worldForce = Vector3.zero;
        worldForce.y = Input.GetAxis( "Upward" ) * force.y;

        if ( Input.GetKey( KeyCode.LeftShift ) )
        {
            // Shift quadruples movement but only doubles turning speed.
            moveForce *= 4;
            worldForce *= 4;
        }

        // Each axis is checked on its own against half-extents moveArea, and the push repeats
        // every physics step while outside, independent of mass under VelocityChange.
        if ( transform.position.y > boundsCenter.y + moveArea.y )
        {
            worldForce.y -= snapToAreaForce;
        }
        if ( transform.position.y < boundsCenter.y - moveArea.y )
        {
            worldForce.y += snapToAreaForce;
        }

        if ( transform.position.x > boundsCenter.x + moveArea.x )
        {
            worldForce.x -= snapToAreaForce;
        }
        if ( transform.position.x < boundsCenter.x - moveArea.x )
        {
            worldForce.x += snapToAreaForce;
        }

        if ( transform.position.z > boundsCenter.z + moveArea.z )
        {
            worldForce.z -= snapToAreaForce;
        }
        if ( transform.position.z < boundsCenter.z - moveArea.z )
        {
            worldForce.z += snapToAreaForce;
        }

        rb.AddRelativeForce( moveForce, ForceMode.VelocityChange );
        // The boundary push rides on worldForce, since moveForce follows the body's own yaw.
        rb.AddForce( worldForce, ForceMode.VelocityChange );
    }
}
