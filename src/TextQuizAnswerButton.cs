/*
 * Checks the typed text against the Quiz6 answer when this button is released. A correct answer
 * either moves to the next word after 0.25 s or, after the last word, stores the totals in Global
 * and opens the completion screen. A wrong answer takes one Hp, or ends the quiz when one is left.
 */
using UnityEngine;
using System.Collections;

public class TextQuizAnswerButton : MonoBehaviour
{
	public GameObject Quiz;
	public GameObject quizComplete;

	
	public AudioClip correct;
	public AudioClip wrong;
	public AudioClip finish;
	/// <summary>
	/// Blocks further releases while the delayed SetGame has not run yet.
	/// </summary>
	bool waiting;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnMouseDown()
	{
	}
	
	void OnMouseUp()
	{
		if(waiting)
			return;
		if(word.text == Quiz6.answer.ToUpper())
		{
			audio.Stop();
			audio.PlayOneShot(correct);
			// Here the increment comes before the check, so with count 10 the tenth correct answer
			// brings answered to 10 and finishes the quiz.
			Quiz.GetComponent<Quiz6>().answered++;
			if(Quiz.GetComponent<Quiz6>().answered < Quiz.GetComponent<Quiz6>().count)
			{
				waiting = true;
				StartCoroutine(DelayAction(0.25f, () => {
                        waiting = false;
                        Quiz.GetComponent<Quiz6>().SendMessage("SetGame");
                    })
                );
			}
			else
			{
				Global._totalQuiz = Quiz.GetComponent<Quiz6>().count;
				Global._correct = Quiz.GetComponent<Quiz6>().answered;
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
			// With Hp at 1, a wrong answer ends the quiz without lowering Hp; the words answered
			// so far become Global._correct.
			if(Quiz.GetComponent<Quiz6>().Hp > 1)
			{
				Quiz.GetComponent<Quiz6>().Hp --;
				Quiz.GetComponent<Quiz6>().SendMessage("ProcessDisplay");
			}
			else
			{
				Global._totalQuiz = Quiz.GetComponent<Quiz6>().count;
				Global._correct = Quiz.GetComponent<Quiz6>().answered;
				quizComplete.GetComponent<QuizComplete>().SendMessage("SetComplete");
				Global._screenId = 11;
			}
		}
	}
	
	public IEnumerator DelayAction(float dtime, System.Action callback)
    {
        yield return new WaitForSeconds(dtime);
        callback(); // do the action you want
    }
}
