/*
 * Holds a target pose for the rig's three nested transforms relative to a new parent. Fields a
 * factory leaves unset keep zero positions, identity rotations and a POV turned 180 degrees about
 * y. FaceMeHeadOn sets only the arm length, and LookAtMe also aims the orbit center.
 */
using UnityEngine;

public class CameraRigConfig
{
    public Transform parent;

    public static CameraRigConfig FaceMeHeadOn(CamContext camContext)
    {
        var self = new CameraRigConfig { parent = camContext.parent };
        self.povLocalPosition.z = camContext.armLength;
        return self;
    }

    public static CameraRigConfig LookAtMe(CamContext camContext, Transform camera)
    {
        var self = new CameraRigConfig { parent = camContext.parent };
        // Reparents the camera for a moment to read its position in the target's local space, then
        // puts the old parent back.
        var saveParent = camera.parent;
        camera.parent = camContext.parent;
        self.orbitCenterLocalRotation = Quaternion.LookRotation(camera.localPosition);
        camera.parent = saveParent;
        self.povLocalPosition.z = camContext.armLength;
        return self;
    }


    public Vector3    povMountLocalPosition = Vector3.zero;
    public Quaternion povMountLocalRotation = Quaternion.identity;

    public Vector3    orbitCenterLocalPosition = Vector3.zero;
    public Quaternion orbitCenterLocalRotation = Quaternion.identity;

    public Vector3    povLocalPosition = Vector3.zero;
    public Quaternion povLocalRotation = Quaternion.Euler(0, 180, 0);
}
