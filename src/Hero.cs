/*
 * Moves a 2D body from raw axis input, shows the elapsed survival time in the UI and raises the
 * spawner's difficulty while the hero is alive. Obstacles it collides with are destroyed. When the
 * hero leaves the gameLimits trigger, it reloads the current scene four seconds later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Hero : MonoBehaviour
{
    bool isAlive = true;
    float force = 0.8f;
    float slowing = 0.9f;
    Vector2 speed = new Vector2();
    float startTime;

    public GameObject gameLimits;
    public UI ui;
    public Spawner spawner;

    void Start()
    {
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        Rigidbody2D rigidbody = GetComponent<Rigidbody2D>();

        rigidbody.velocity = rigidbody.velocity + (new Vector2(Input.GetAxisRaw("Horizontal"),Input.GetAxisRaw("Vertical"))*force);
        // Damping by 0.9 each frame caps the speed. With an axis held, v becomes (v+0.8)*0.9,
        // which settles at 7.2 units per second on that axis.
        rigidbody.velocity = rigidbody.velocity * slowing;

        if (isAlive)
        {
            ui.SetTime(Time.time - startTime);
            // Difficulty reaches 1 one second after Start and stays clamped there.
            spawner.difficulty = Mathf.Min(1, (Time.time - startTime) / 1);
        }

        if (Input.GetButtonDown("Cancel"))
        {
            Application.Quit();
        }
    }

    void FixedUpdate()
    {

    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        Debug.Log(other.collider.tag);
        if (other.collider.CompareTag("Obstacle"))
        {
            Destroy(other.gameObject);

        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        // The isAlive check keeps Kill from being started a second time.
        if (other.gameObject == gameLimits && isAlive)
        {
            isAlive = false;
            StartCoroutine(Kill());
        }
    }

    IEnumerator Kill()
    {
        yield return new WaitForSeconds(4);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
