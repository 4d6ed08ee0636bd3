/*
 * Checks Resetpoints' gizmos: a line joins each consecutive pair of child nodes, and a 0.1-radius
 * wire sphere marks every node but the first.
 */
using UnityEngine;
using Xunit;

public class RouteGizmoTests : SceneTest {
	[Fact]
	public void TheRouteDrawsLinesBetweenNodesAndSpheresButAtTheFirst () {
		Resetpoints route = Add<Resetpoints> ("route");
		Vector3[] nodes = { new Vector3 (0, 0, 2), new Vector3 (0, 0, 5), new Vector3 (5, 0, 5) };
		foreach (Vector3 node in nodes)
			Tagged ("node", "Untagged", node).transform.parent = route.transform;
		// Gizmo calls happen only on the OnDrawGizmos message, so the test sends it directly.
		route.gameObject.SendMessage ("OnDrawGizmos");
		Assert.Equal (new[] { (nodes [0], nodes [1]), (nodes [1], nodes [2]) }, Gizmos.lines);
		Assert.Equal (new[] { (nodes [1], 0.1f), (nodes [2], 0.1f) }, Gizmos.wireSpheres);
	}
}
