using UnityEngine;

/// <summary>
/// Holds nine-sprite sequences assigned in the inspector. Each has a counterpart with an i suffix.
/// </summary>
public class ListaSequenzeSimboli : MonoBehaviour {
	
	// Sequenze Pre-Impostate come richiesto dai Fan: Tot 32
	public Sprite[] sequenza_1 = new Sprite[9];			public Sprite[] sequenza_1i = new Sprite[9];
	public Sprite[] sequenza_2 = new Sprite[9];			public Sprite[] sequenza_2i = new Sprite[9];
	public Sprite[] sequenza_3 = new Sprite[9];			public Sprite[] sequenza_3i = new Sprite[9];
	public Sprite[] sequenza_4 = new Sprite[9];			public Sprite[] sequenza_4i = new Sprite[9];
	public Sprite[] sequenza_5 = new Sprite[9];			public Sprite[] sequenza_5i = new Sprite[9];
	public Sprite[] sequenza_6 = new Sprite[9];			public Sprite[] sequenza_6i = new Sprite[9];
	public Sprite[] sequenza_7 = new Sprite[9];			public Sprite[] sequenza_7i = new Sprite[9];
	public Sprite[] sequenza_8 = new Sprite[9];			public Sprite[] sequenza_8i = new Sprite[9];
	public Sprite[] sequenza_9 = new Sprite[9];			public Sprite[] sequenza_9i = new Sprite[9];
	public Sprite[] sequenza_10 = new Sprite[9];		public Sprite[] sequenza_10i = new Sprite[9];
	public Sprite[] sequenza_11 = new Sprite[9];		public Sprite[] sequenza_11i = new Sprite[9];
	public Sprite[] sequenza_12 = new Sprite[9];		public Sprite[] sequenza_12i = new Sprite[9];
	public Sprite[] sequenza_13 = new Sprite[9];		public Sprite[] sequenza_13i = new Sprite[9];
	public Sprite[] sequenza_14 = new Sprite[9];		public Sprite[] sequenza_14i = new Sprite[9];
	public Sprite[] sequenza_15 = new Sprite[9];		public Sprite[] sequenza_15i = new Sprite[9];
	public Sprite[] sequenza_16 = new Sprite[9];		public Sprite[] sequenza_16i = new Sprite[9];
	
	/// <summary>
	/// The 32 slots stay null until Awake fills them.
	/// </summary>
	public Sprite[][] arraySequenzeSimboli = new Sprite[32][];

	/// <summary>
	/// Even slots reference sequenza_1 and odd slots reference sequenza_1i. The slots share those
	/// two arrays, so changing an element through one slot changes it in every slot of the same
	/// parity. The other sequenza fields are not referenced here.
	/// </summary>
	void Awake () {
		arraySequenzeSimboli[0] = sequenza_1;
		arraySequenzeSimboli[1] = sequenza_1i;
		arraySequenzeSimboli[2] = sequenza_1;
		arraySequenzeSimboli[3] = sequenza_1i;
		arraySequenzeSimboli[4] = sequenza_1;
		arraySequenzeSimboli[5] = sequenza_1i;
		arraySequenzeSimboli[6] = sequenza_1;
		arraySequenzeSimboli[7] = sequenza_1i;
		arraySequenzeSimboli[8] = sequenza_1;
		arraySequenzeSimboli[9] = sequenza_1i;
		arraySequenzeSimboli[10] = sequenza_1;
		arraySequenzeSimboli[11] = sequenza_1i;
		arraySequenzeSimboli[12] = sequenza_1;
		arraySequenzeSimboli[13] = sequenza_1i;
		arraySequenzeSimboli[14] = sequenza_1;
		arraySequenzeSimboli[15] = sequenza_1i;
		arraySequenzeSimboli[16] = sequenza_1;
		arraySequenzeSimboli[17] = sequenza_1i;
		arraySequenzeSimboli[18] = sequenza_1;
		arraySequenzeSimboli[19] = sequenza_1i;
		arraySequenzeSimboli[20] = sequenza_1;
		arraySequenzeSimboli[21] = sequenza_1i;
		arraySequenzeSimboli[22] = sequenza_1;
		arraySequenzeSimboli[23] = sequenza_1i;
		arraySequenzeSimboli[24] = sequenza_1;
		arraySequenzeSimboli[25] = sequenza_1i;
		arraySequenzeSimboli[26] = sequenza_1;
		arraySequenzeSimboli[27] = sequenza_1i;
		arraySequenzeSimboli[28] = sequenza_1;
		arraySequenzeSimboli[29] = sequenza_1i;
		arraySequenzeSimboli[30] = sequenza_1;
		arraySequenzeSimboli[31] = sequenza_1i;
	}
}
