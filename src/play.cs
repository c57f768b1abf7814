/*
 * Eases this object's y toward 10 during play and back to its starting y after game over. Each
 * frame it closes about deltaTime*3 of the gap.
 */
using UnityEngine;

public class play : MonoBehaviour {

	public float  smoothFactorYTitle;
	private float toSmoothY;
	private float initialValueY;

	void Start()
	{
		toSmoothY = transform.position.y;
		smoothFactorYTitle = transform.position.y;
		initialValueY=transform.position.y;
	}
	void Update()
	{

		smoothFactorYTitle = Mathf.Lerp (smoothFactorYTitle, toSmoothY, Time.deltaTime * 3);
		transform.position = new Vector3 (transform.position.x, smoothFactorYTitle, transform.position.z);

		if (!GameManager.gameOver && GameManager.gameStart) {
			toSmoothY=10;
				}
		if(GameManager.gameOver && !GameManager.gameStart)
		{
			toSmoothY=initialValueY;
		}
	}
}
