/*
 * Moves a CharacterController around the vertical axis through the world origin on a circle of
 * fixed radius while the game state is Playing, drifting it downward at a constant rate each
 * frame. Contact with an Obstacle-tagged collider calls the game-over handler on the object named
 * GameLogic, which must exist when Start runs.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class BallBehaviour : MonoBehaviour {

    [Header("每秒旋转的角度")]public float moveSpeed = 180;
    [Header("往下掉落的速度")]public float gravity = -9.8f;

    float currentRotateRadius;
    CharacterController body;

    float newPosX;
    float newPosZ;
    float currentRadians;
    Vector3 moveDir;
    GameLogic gamelogic;

    // Use this for initialization
    void Start () {
        gamelogic = GameObject.Find("GameLogic").GetComponent<GameLogic>();
        body = GetComponent<CharacterController>();
        // The radius is taken once from the starting XZ distance and never recomputed; if the ball
        // starts at the origin the radius is 0 and it only falls.
        currentRotateRadius = Vector2.Distance(Vector2.zero, new Vector2(transform.position.x, transform.position.z));

        currentRadians = Mathf.Atan2(transform.position.z, transform.position.x);
        newPosX = currentRotateRadius * Mathf.Cos(currentRadians);
        newPosZ = currentRotateRadius * Mathf.Sin(currentRadians);

        transform.position = new Vector3(newPosX, transform.position.y, newPosZ);
    }
	
	// Update is called once per frame
	void Update () {
        if (TheGame.Instance.CurrentState == GameState.Playing)
        {
            currentRadians = Mathf.Atan2(transform.position.z, transform.position.x);
            // The angle is re-read from the actual position each frame, so pushes from collisions
            // shift it; at 60 fps the default 180 degrees per second adds 3 degrees.
            currentRadians += moveSpeed * Mathf.Deg2Rad * Time.deltaTime;

            newPosX = currentRotateRadius * Mathf.Cos(currentRadians);
            newPosZ = currentRotateRadius * Mathf.Sin(currentRadians);

            moveDir = new Vector3(newPosX, transform.position.y, newPosZ) - transform.position;

            // gravity is applied as a fall speed, not an acceleration: at 60 fps each frame drops
            // 9.8 / 60 ≈ 0.163 units, the same every frame.
            moveDir.y = gravity * Time.deltaTime;
            body.Move(moveDir);
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Obstacle"))
        {
            gamelogic.HandGameOver();
        }
    }

}
