using UnityEngine;

/// <summary>
/// On the ball: each bounce on a shape scores, a diamond reached is counted and removed, and
/// leaving the camera's view during play ends the run.
/// </summary>
public class Ball : MonoBehaviour {

    void OnCollisionEnter2D(Collision2D other)
    {
        GamePlayField._score++;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Diamond")
        {
            GamePlayField._numDiamond++;
            Destroy(other.gameObject);
        }
    }

    void OnBecameInvisible()
    {
        GameInitial gameInitial = GameObject.Find("GameInitial").GetComponent<GameInitial>();
        if (gameInitial._StateGame == EnumStateGame.Play)
        {
            // The Menu state makes ObjectGame remove the playfield.
            gameInitial._StateGame = EnumStateGame.Menu;
            UISingleton.Instance.GameOverUI();
        }
    }
}
