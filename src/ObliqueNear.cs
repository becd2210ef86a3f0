/*
 * Each frame before culling, replaces the camera's near clipping plane with a plane through
 * plane.position whose world normal points down.
 */
using UnityEngine;

public class ObliqueNear : MonoBehaviour {
	public Transform plane;

	public Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane) {
		// This maps the clip-space corner opposite the plane back into camera space, and scales
		// the plane so that its dot product with that corner is 2.
		Vector4 corner = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1f, 1f);
		Vector4 scaled = clipPlane * (2f / Vector4.Dot(clipPlane, corner));
		// The single-index accessor is column-major, so indices 2, 6, 10 and 14 are the third row;
		// that row becomes the scaled plane minus the fourth row.
		projection[2] = scaled.x - projection[3];
		projection[6] = scaled.y - projection[7];
		projection[10] = scaled.z - projection[11];
		projection[14] = scaled.w - projection[15];
		return projection;
	}

	public void OnPreCull() {
		Matrix4x4 projection = camera.projectionMatrix;
		Matrix4x4 worldToCamera = camera.worldToCameraMatrix;
		Vector3 planePos = worldToCamera.MultiplyPoint(plane.position);
		Vector3 planeNormal = worldToCamera.MultiplyVector(-Vector3.up);
		planeNormal.Normalize();
		Vector4 clipPlane = planeNormal;
		// The w term is set so that a point on the plane gives zero.
		clipPlane.w = -Vector3.Dot(planeNormal, planePos);
		camera.projectionMatrix = CalculateObliqueMatrix(projection, clipPlane);
	}
}
