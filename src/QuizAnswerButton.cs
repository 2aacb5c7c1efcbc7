using UnityEngine;

/// <summary>
/// One of the four answer buttons of Quiz3x, Quiz5x and Quiz8x: checks its index against the
/// quiz's correct one, moves to the next word, costs a life, or ends the quiz.
/// </summary>
public class QuizAnswerButton : MonoBehaviour
{
	public GameObject Quiz;
	public int buttonId;
	
	void OnMouseUp ()
	{
		if (Quiz.GetComponent<Quiz3x>() != null)
			Answer(Quiz3x.correct, ref Quiz3x.id, Quiz3x.countTotal);
		else if (Quiz.GetComponent<Quiz5x>() != null)
			Answer(Quiz5x.correct, ref Quiz5x.id, Quiz5x.countTotal);
		else
			Answer(Quiz8x.correct, ref Quiz8x.id, Quiz8x.countTotal);
	}
	
	void Answer (int correct, ref int id, int countTotal)
	{
		if (buttonId == correct)
		{
			// id counts the right answers, which CheckAnswerTrue shows.
			id++;
			Quiz.SendMessage("CheckAnswerTrue");
			if (id < countTotal)
				Quiz.SendMessage("LoadQuiz");
			else
				Quiz.SendMessage("QuizComplete");
		}
		else
		{
			Quiz.SendMessage("CheckAnswerFalse");
		}
	}
}
