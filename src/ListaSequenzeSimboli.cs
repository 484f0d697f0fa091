/*
 * Holds sixteen preset nine-sprite symbol sequences, each paired with a companion whose field name
 * ends in i, and gathers all 32 into one jagged array on Awake so they can be picked by index. The
 * sprites come from the public fields, so their contents are whatever is assigned on the
 * component; the class itself only arranges references.
 */
using UnityEngine;

public class ListaSequenzeSimboli : MonoBehaviour {
	
	// Sequenze Pre-Impostate come richiesto dai Fan: Tot 32
	public Sprite[] sequenza_1 = new Sprite[9];			public Sprite[] sequenza_1i = new Sprite[9];
	/// <summary>
	/// Each line declares one pair, a sequence and its i partner, each sized for nine sprites.
	/// </summary>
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
	/// Slots hold references to the field arrays, not copies, so a sprite changed through either
	/// name shows through the other; slots stay null until Awake runs.
	/// </summary>
	public Sprite[][] arraySequenzeSimboli = new Sprite[32][];

	/// <summary>
	/// Slot 2k references sequenza_(k+1) and slot 2k+1 references sequenza_(k+1)i, so the 16 pairs
	/// fill the 32 slots in order.
	/// </summary>
	void Awake () {
		arraySequenzeSimboli[0] = sequenza_1;
		arraySequenzeSimboli[1] = sequenza_1i;
		arraySequenzeSimboli[2] = sequenza_2;
		arraySequenzeSimboli[3] = sequenza_2i;
		arraySequenzeSimboli[4] = sequenza_3;
		arraySequenzeSimboli[5] = sequenza_3i;
		arraySequenzeSimboli[6] = sequenza_4;
		arraySequenzeSimboli[7] = sequenza_4i;
		arraySequenzeSimboli[8] = sequenza_5;
		arraySequenzeSimboli[9] = sequenza_5i;
		arraySequenzeSimboli[10] = sequenza_6;
		arraySequenzeSimboli[11] = sequenza_6i;
		arraySequenzeSimboli[12] = sequenza_7;
		arraySequenzeSimboli[13] = sequenza_7i;
		arraySequenzeSimboli[14] = sequenza_8;
		arraySequenzeSimboli[15] = sequenza_8i;
		arraySequenzeSimboli[16] = sequenza_9;
		arraySequenzeSimboli[17] = sequenza_9i;
		arraySequenzeSimboli[18] = sequenza_10;
		arraySequenzeSimboli[19] = sequenza_10i;
		arraySequenzeSimboli[20] = sequenza_11;
		arraySequenzeSimboli[21] = sequenza_11i;
		arraySequenzeSimboli[22] = sequenza_12;
		arraySequenzeSimboli[23] = sequenza_12i;
		arraySequenzeSimboli[24] = sequenza_13;
		arraySequenzeSimboli[25] = sequenza_13i;
		arraySequenzeSimboli[26] = sequenza_14;
		arraySequenzeSimboli[27] = sequenza_14i;
		arraySequenzeSimboli[28] = sequenza_15;
		arraySequenzeSimboli[29] = sequenza_15i;
		arraySequenzeSimboli[30] = sequenza_16;
		arraySequenzeSimboli[31] = sequenza_16i;
	}
}
