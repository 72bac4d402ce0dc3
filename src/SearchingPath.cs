/*
 * Gives each search a fresh path: the curve starts at the given point, and its other three control
 * points are drawn at random inside a rectangle set in the inspector.
 */
using UnityEngine;


// THIS CLASS CREATES BEZIER CURVE USED FOR SEARCHING ATTACK BUTTON



public class SearchingPath : MonoBehaviour 
{
	// FIELDS: -------------------------------------------
	public BCurve3 curve;
	public float minX;
	public float maxX;
	public float minY;
	public float maxY;
	// ---------------------------------------------------

	public void CreateNewPath(Vector3 initPoint)
	{
		// p0 is the given start point; only p1 to p3 change between searches.
		curve.p0.transform.localPosition = initPoint;
		curve.p1.transform.localPosition = GetRandomPoint();
		curve.p2.transform.localPosition = GetRandomPoint();
		curve.p3.transform.localPosition = GetRandomPoint();
	}


	// PRIVATE METHODS: ----------------------------------
	private Vector3 GetRandomPoint()
	{
		float x = Random.RandomRange(minX, maxX);
		float y = Random.RandomRange(minY, maxY);
		// Points lie within minX..maxX and minY..maxY on the z = 0 plane; for example, bounds of
		// -100..100 give x values in that span.
		return new Vector3(x, y, 0);
	}
	//----------------------------------------------------
}
