/*
 * Holds the state for a spawned reward object: a Rigidbody, position and speed values, a kind
 * number and a destination Transform.
 */
using UnityEngine;

public class RewardSpawnMove : MonoBehaviour
{
	private void Start()
	{
	}

	private void AddForce()
	{
	}

	private void Move()
	{
	}

	private void Delete()
	{
	}

	private void OnDestroy()
	{
	}

	private void Update()
	{
	}

	private Rigidbody rb;

	private float xPos;

	private float yPos;

	private float speed;

	public int kind;

	public Transform DestiPos;
}
