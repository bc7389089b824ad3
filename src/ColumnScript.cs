/*
 * Marks one column of the bonus round with its index.
 */
using UnityEngine;

public class ColumnScript : MonoBehaviour
{
	public int columnIndex;
}
