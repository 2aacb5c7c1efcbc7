/*
 * Handles release of the answer button in the audio quiz by comparing the typed text with the
 * Quiz7 answer. A correct answer raises answered and, after a 0.25 s delay, asks Quiz7 for the
 * next word. After the last word it writes the totals to Global and shows the completion screen. A
 * wrong answer costs one Hp and redraws the display, or ends the quiz when one Hp is left.
 */
using UnityEngine;
using System.Collections;

public class AudioQuizAnswerButton : MonoBehaviour
{
	public GameObject Quiz;
	public GameObject quizComplete;

	public AudioClip correct;
	public AudioClip wrong;	
	public AudioClip finish;
	/// <summary>
	/// True while the delayed SetGame is pending, so releases during that quarter second are
	/// ignored.
	/// </summary>
	bool waiting;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnMouseDown()
	{
	}
	
	void OnMouseUp()
	{
		if(waiting)
			return;
		// The answer is upper-cased because the letter tiles append capital letters.
		if(word.text == Quiz7.answer.ToUpper())
		{
			audio.Stop();
			audio.PlayOneShot(correct);
			// The check runs before the increment: with count 10, answered values 0 to 8 continue,
			// and the correct answer at 9 finishes the quiz.
			if(Quiz.GetComponent<Quiz7>().answered < Quiz.GetComponent<Quiz7>().count - 1)
			{
				Quiz.GetComponent<Quiz7>().answered++;
				waiting = true;
				StartCoroutine(DelayAction(0.25f, () => {
                        waiting = false;
                        Quiz.GetComponent<Quiz7>().SendMessage("SetGame");
					}
                )
                );
			}
			else
			{
				Quiz.GetComponent<Quiz7>().answered ++;
				Global._totalQuiz = Quiz.GetComponent<Quiz7>().count;
				Global._correct = Quiz.GetComponent<Quiz7>().answered;
				quizComplete.GetComponent<QuizComplete>().SendMessage("SetComplete");
				audio.Stop();
				audio.PlayOneShot(finish, 0.25f);
				Global._screenId = 11;
			}
			
		}
		else
		{
			audio.Stop();
			audio.PlayOneShot(wrong, 0.5f);
			if(Quiz.GetComponent<Quiz7>().Hp > 1)
			{
				Quiz.GetComponent<Quiz7>().Hp --;
				Quiz.GetComponent<Quiz7>().SendMessage("ProcessDisplay");
			}
			else
			{
				Global._totalQuiz = Quiz.GetComponent<Quiz7>().count;
				Global._correct = Quiz.GetComponent<Quiz7>().answered;
				quizComplete.GetComponent<QuizComplete>().SendMessage("SetComplete");
				Global._screenId = 11;
			}
		}
	}
	
	/// <summary>
	/// Coroutine that waits dtime seconds of game time and then runs callback once.
	/// </summary>
	public IEnumerator DelayAction(float dtime, System.Action callback)
    {
        yield return new WaitForSeconds(dtime);
        callback(); // do the action you want
    }
}
