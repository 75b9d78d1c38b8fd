/*
 * Shows one card's 20-bit status word on the form's grid of check boxes. Relais_Simulation takes a
 * card number from 1 to 24 and a 32-bit status value. The card number picks a block of twenty
 * check boxes, and bits 0 to 19 of the status set the boxes in that block, with bit 0 going to the
 * lowest-numbered box. Cards come in runs of three per check box group: cards 1–3 fill checkBox1_1
 * to checkBox1_60, cards 4–6 fill checkBox2_1 to checkBox2_60, and so on up to cards 22–24 and
 * checkBox8_1 to checkBox8_60. The method holds no state of its own. Each call writes only the
 * twenty boxes of one card and leaves the other 460 as they were.
 */
using System;
using System.Windows.Forms;

namespace USB_Schaltmatrix
{
    public partial class Form_Messmodul : Form
    {
        #region "Relais Simulation"
        /// <summary>
        /// Copies bits 0–19 of Status_Karte into the twenty check boxes that belong to card
        /// Karte_Nr and returns nothing. The box for a bit follows a fixed rule: group =
        /// (Karte_Nr-1)/3+1, first index = ((Karte_Nr-1)%3)*20+1, and bit i goes to index first+i.
        /// For example, card 14 gives group (13/3)+1 = 5 and first index (13%3)*20+1 = 21, so bit 0
        /// lands on checkBox5_21. It touches WinForms controls directly without marshalling, so
        /// callers must run it on the thread that created the form.
        /// </summary>
        private void Relais_Simulation(int Karte_Nr, Int32 Status_Karte)
        {
            // This switch has no default branch, so a card number of 0, 25 or any negative value
            // matches nothing. The call then returns without changing any box and without raising
            // an error. Each case stands alone and writes all twenty of its boxes, so the last
            // call for a card fully determines that card's block.
            switch (Karte_Nr)
            {
                // For card 1, bits 0 to 19 map to checkBox1_1 to checkBox1_20. The boxes are
                // assigned in bit order, from 1 up to 524288. If CheckedChanged handlers are
                // attached, they fire one at a time in that order and see the block half updated
                // until the case finishes. For example, Status_Karte = 5 (binary 101) checks
                // checkBox1_1 and checkBox1_3 and unchecks the other eighteen.
                case 1:
                    // Masking with 1 leaves either 0 or 1, and Convert.ToBoolean(int) returns true
                    // for any nonzero value, so the box is checked exactly when bit 0 is set. For
                    // example, 3 & 1 = 1 gives true, and 2 & 1 = 0 gives false. Setting Checked to
                    // the value it already has raises no CheckedChanged event. Only boxes whose
                    // state actually flips notify listeners.
                    this.checkBox1_1.Checked = Convert.ToBoolean(Status_Karte & 1);

                    // Each mask is twice the one before, so each line tests one bit and never two
                    // at once. Here 2 is bit 1: Status_Karte = 6 gives 6 & 2 = 2, so checkBox1_2
                    // becomes checked.
                    this.checkBox1_2.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox1_3.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox1_4.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox1_5.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox1_6.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox1_7.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox1_8.Checked = Convert.ToBoolean(Status_Karte & 128);

                    // Mask 256 (0x100) is bit 8 and drives the ninth box of the block. For
                    // example, Status_Karte = 0x1FF (511) has bits 0–8 set, so checkBox1_1 through
                    // checkBox1_9 are all checked.
                    this.checkBox1_9.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox1_10.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox1_11.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox1_12.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox1_13.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox1_14.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox1_15.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox1_16.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    // Mask 65536 is bit 16, the first bit above the low 16. A status word that
                    // only reached 65535 would leave checkBox1_17 to checkBox1_20 unchecked. This
                    // shows the 20 boxes need more than a 16-bit value.
                    this.checkBox1_17.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox1_18.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox1_19.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    // Mask 524288 (0x80000) is bit 19, the highest bit any case reads.
                    // Status_Karte = 0xFFFFF (1048575) checks all twenty boxes of the block.
                    // Status_Karte = 1048576 has only bit 20 set, which nothing here tests, so it
                    // unchecks all twenty.
                    this.checkBox1_20.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    // C# forbids falling from one case into the next, so every case ends in break.
                    // Without it the code would not compile, rather than going on to write card
                    // 2's boxes.
                    break;
                // Card 2 is the second card of group 1, so the first index is 21 and bit i goes to
                // checkBox1_(21+i). For example, Status_Karte = 1024 (bit 10) checks only
                // checkBox1_31, and the other nineteen boxes of this block are cleared.
                case 2:
                    // The masks start again at 1 in every case. Bit positions count within one
                    // card's status word, not across the whole group. So bit 0 of card 2 is box
                    // 21, not a bit 20 of some combined value.
                    this.checkBox1_21.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox1_22.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox1_23.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox1_24.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox1_25.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox1_26.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox1_27.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox1_28.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox1_29.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox1_30.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox1_31.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox1_32.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox1_33.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox1_34.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox1_35.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox1_36.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox1_37.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox1_38.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox1_39.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox1_40.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 3 completes group 1 with checkBox1_41 to checkBox1_60 (first index 41). For
                // example, Status_Karte = 0 clears all twenty of these boxes. Cards 1 and 2 are
                // untouched, because only this case runs.
                case 3:
                    // As in every case, the first assignment reads bit 0 and the box index carries
                    // the card's offset. Here the offset is 40, so bit 0 maps to checkBox1_41.
                    this.checkBox1_41.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox1_42.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox1_43.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox1_44.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox1_45.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox1_46.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox1_47.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox1_48.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox1_49.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox1_50.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox1_51.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox1_52.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox1_53.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox1_54.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox1_55.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox1_56.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox1_57.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox1_58.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox1_59.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    // Bit 19 of card 3 reaches checkBox1_60, the last box of group 1. The next
                    // card number moves on to group 2.
                    this.checkBox1_60.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 4 starts group 2: (4-1)/3+1 = 2 and (3%3)*20+1 = 1, so the boxes are
                // checkBox2_1 to checkBox2_20. For example, Status_Karte = 524288 (only bit 19)
                // checks checkBox2_20 alone and clears checkBox2_1 to checkBox2_19.
                case 4:
                    this.checkBox2_1.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox2_2.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox2_3.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox2_4.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox2_5.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox2_6.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox2_7.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox2_8.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox2_9.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox2_10.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox2_11.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox2_12.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox2_13.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox2_14.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox2_15.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox2_16.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox2_17.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox2_18.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox2_19.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox2_20.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 5 maps to checkBox2_21 to checkBox2_40, with first index (4%3)*20+1 = 21.
                // For example, Status_Karte = 3 sets bits 0 and 1, so checkBox2_21 and
                // checkBox2_22 are checked and the rest of this block is cleared.
                case 5:
                    // Bit 0 of card 5 goes to box 21 of group 2, which is the same offset that
                    // card 2 uses in group 1.
                    this.checkBox2_21.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox2_22.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox2_23.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox2_24.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox2_25.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox2_26.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox2_27.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox2_28.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox2_29.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox2_30.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox2_31.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox2_32.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox2_33.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox2_34.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox2_35.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox2_36.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox2_37.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox2_38.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox2_39.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox2_40.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 6 maps to checkBox2_41 to checkBox2_60. Negative values work as a plain bit
                // pattern. For example, Status_Karte = -1 has all 32 bits set, so all twenty boxes
                // are checked, and bits 20–31 (including the sign bit) are ignored.
                case 6:
                    this.checkBox2_41.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox2_42.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox2_43.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox2_44.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox2_45.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox2_46.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox2_47.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox2_48.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox2_49.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox2_50.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox2_51.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox2_52.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox2_53.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox2_54.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox2_55.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox2_56.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox2_57.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox2_58.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox2_59.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox2_60.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 7 opens group 3: (7-1)/3+1 = 3 with first index 1, giving checkBox3_1 to
                // checkBox3_20. For example, Status_Karte = 6 (binary 110) checks checkBox3_2 and
                // checkBox3_3 only.
                case 7:
                    this.checkBox3_1.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox3_2.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox3_3.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox3_4.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox3_5.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox3_6.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox3_7.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox3_8.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox3_9.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox3_10.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox3_11.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox3_12.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox3_13.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox3_14.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox3_15.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox3_16.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox3_17.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox3_18.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox3_19.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox3_20.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 8 maps to checkBox3_21 to checkBox3_40. For example, Status_Karte = 0x55
                // (85) sets bits 0, 2, 4 and 6. That checks checkBox3_21, checkBox3_23,
                // checkBox3_25 and checkBox3_27 and clears the other sixteen.
                case 8:
                    this.checkBox3_21.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox3_22.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox3_23.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox3_24.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox3_25.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox3_26.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox3_27.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox3_28.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox3_29.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox3_30.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox3_31.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox3_32.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox3_33.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox3_34.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox3_35.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox3_36.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox3_37.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox3_38.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox3_39.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox3_40.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 9 maps to checkBox3_41 to checkBox3_60, the last block of group 3. For
                // example, Status_Karte = 4096 (bit 12) checks only checkBox3_53, since 41 + 12 =
                // 53.
                case 9:
                    this.checkBox3_41.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox3_42.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox3_43.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox3_44.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox3_45.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox3_46.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox3_47.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox3_48.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox3_49.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox3_50.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox3_51.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox3_52.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox3_53.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox3_54.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox3_55.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox3_56.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox3_57.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox3_58.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox3_59.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox3_60.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 10 starts group 4: (10-1)/3+1 = 4 and (9%3)*20+1 = 1, so the two-digit card
                // number still lands on checkBox4_1 to checkBox4_20. For example, Status_Karte =
                // 524289 (bits 0 and 19) checks checkBox4_1 and checkBox4_20.
                case 10:
                    this.checkBox4_1.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox4_2.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox4_3.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox4_4.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox4_5.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox4_6.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox4_7.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox4_8.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox4_9.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox4_10.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox4_11.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox4_12.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox4_13.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox4_14.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox4_15.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox4_16.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox4_17.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox4_18.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox4_19.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox4_20.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 11 maps to checkBox4_21 to checkBox4_40. For example, Status_Karte =
                // 1048575 (0xFFFFF) has all twenty low bits set and checks every box in this
                // block. Any larger value with the same low twenty bits gives the same result.
                case 11:
                    this.checkBox4_21.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox4_22.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox4_23.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox4_24.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox4_25.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox4_26.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox4_27.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox4_28.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox4_29.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox4_30.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox4_31.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox4_32.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox4_33.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox4_34.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox4_35.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox4_36.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox4_37.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox4_38.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox4_39.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox4_40.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 12 maps to checkBox4_41 to checkBox4_60. For example, Status_Karte =
                // 1048576 (0x100000) has only bit 20 set. No mask here reaches that bit, so all
                // twenty boxes end up unchecked.
                case 12:
                    this.checkBox4_41.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox4_42.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox4_43.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox4_44.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox4_45.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox4_46.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox4_47.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox4_48.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox4_49.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox4_50.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox4_51.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox4_52.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox4_53.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox4_54.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox4_55.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox4_56.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox4_57.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox4_58.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox4_59.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox4_60.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 13 opens group 5: (13-1)/3+1 = 5 with first index 1, giving checkBox5_1 to
                // checkBox5_20. For example, Status_Karte = 8 (bit 3) checks only checkBox5_4.
                case 13:
                    this.checkBox5_1.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox5_2.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox5_3.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox5_4.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox5_5.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox5_6.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox5_7.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox5_8.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox5_9.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox5_10.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox5_11.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox5_12.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox5_13.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox5_14.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox5_15.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox5_16.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox5_17.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox5_18.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox5_19.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox5_20.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 14 maps to checkBox5_21 to checkBox5_40. For example, Status_Karte = 32768
                // (bit 15) checks checkBox5_36, since 21 + 15 = 36, and clears the others.
                case 14:
                    this.checkBox5_21.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox5_22.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox5_23.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox5_24.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox5_25.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox5_26.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox5_27.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox5_28.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox5_29.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox5_30.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox5_31.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox5_32.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox5_33.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox5_34.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox5_35.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox5_36.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox5_37.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox5_38.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox5_39.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox5_40.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 15 maps to checkBox5_41 to checkBox5_60. For example, Status_Karte = 16384
                // (bit 14) checks only checkBox5_55, since 41 + 14 = 55.
                case 15:
                    this.checkBox5_41.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox5_42.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox5_43.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox5_44.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox5_45.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox5_46.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox5_47.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox5_48.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox5_49.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox5_50.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox5_51.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox5_52.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox5_53.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox5_54.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox5_55.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox5_56.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox5_57.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox5_58.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox5_59.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox5_60.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 16 opens group 6: (16-1)/3+1 = 6 with first index 1, giving checkBox6_1 to
                // checkBox6_20. For example, Status_Karte = 65536 (bit 16) checks only
                // checkBox6_17.
                case 16:
                    this.checkBox6_1.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox6_2.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox6_3.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox6_4.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox6_5.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox6_6.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox6_7.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox6_8.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox6_9.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox6_10.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox6_11.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox6_12.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox6_13.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox6_14.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox6_15.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox6_16.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox6_17.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox6_18.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox6_19.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox6_20.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 17 maps to checkBox6_21 to checkBox6_40. For example, Status_Karte = 131072
                // (bit 17) checks only checkBox6_38, since 21 + 17 = 38.
                case 17:
                    this.checkBox6_21.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox6_22.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox6_23.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox6_24.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox6_25.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox6_26.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox6_27.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox6_28.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox6_29.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox6_30.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox6_31.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox6_32.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox6_33.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox6_34.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox6_35.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox6_36.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox6_37.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox6_38.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox6_39.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox6_40.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 18 maps to checkBox6_41 to checkBox6_60. For example, Status_Karte = 262144
                // (bit 18) checks only checkBox6_59, since 41 + 18 = 59.
                case 18:
                    this.checkBox6_41.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox6_42.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox6_43.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox6_44.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox6_45.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox6_46.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox6_47.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox6_48.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox6_49.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox6_50.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox6_51.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox6_52.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox6_53.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox6_54.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox6_55.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox6_56.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox6_57.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox6_58.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox6_59.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox6_60.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 19 opens group 7: (19-1)/3+1 = 7 with first index 1, giving checkBox7_1 to
                // checkBox7_20. For example, Status_Karte = 512 (bit 9) checks only checkBox7_10.
                case 19:
                    this.checkBox7_1.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox7_2.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox7_3.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox7_4.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox7_5.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox7_6.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox7_7.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox7_8.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox7_9.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox7_10.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox7_11.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox7_12.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox7_13.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox7_14.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox7_15.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox7_16.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox7_17.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox7_18.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox7_19.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox7_20.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 20 maps to checkBox7_21 to checkBox7_40. For example, Status_Karte = 2048
                // (bit 11) checks only checkBox7_32, since 21 + 11 = 32.
                case 20:
                    this.checkBox7_21.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox7_22.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox7_23.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox7_24.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox7_25.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox7_26.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox7_27.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox7_28.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox7_29.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox7_30.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox7_31.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox7_32.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox7_33.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox7_34.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox7_35.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox7_36.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox7_37.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox7_38.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox7_39.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox7_40.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 21 maps to checkBox7_41 to checkBox7_60. For example, Status_Karte = 8192
                // (bit 13) checks only checkBox7_54, since 41 + 13 = 54.
                case 21:
                    this.checkBox7_41.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox7_42.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox7_43.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox7_44.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox7_45.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox7_46.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox7_47.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox7_48.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox7_49.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox7_50.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox7_51.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox7_52.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox7_53.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox7_54.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox7_55.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox7_56.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox7_57.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox7_58.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox7_59.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    // Bit 19 of card 21 closes group 7 at checkBox7_60. Group 8 follows with card
                    // 22.
                    this.checkBox7_60.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 22 opens group 8, the last group: (22-1)/3+1 = 8 with first index 1, giving
                // checkBox8_1 to checkBox8_20. For example, Status_Karte = 128 (bit 7) checks only
                // checkBox8_8.
                case 22:
                    this.checkBox8_1.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox8_2.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox8_3.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox8_4.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox8_5.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox8_6.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox8_7.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox8_8.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox8_9.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox8_10.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox8_11.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox8_12.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox8_13.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox8_14.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox8_15.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox8_16.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox8_17.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox8_18.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox8_19.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox8_20.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 23 maps to checkBox8_21 to checkBox8_40. For example, Status_Karte = 64
                // (bit 6) checks only checkBox8_27, since 21 + 6 = 27.
                case 23:
                    this.checkBox8_21.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox8_22.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox8_23.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox8_24.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox8_25.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox8_26.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox8_27.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox8_28.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox8_29.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox8_30.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox8_31.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox8_32.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox8_33.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox8_34.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox8_35.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox8_36.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox8_37.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox8_38.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox8_39.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    this.checkBox8_40.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    break;
                // Card 24 is the highest card number handled and maps to checkBox8_41 to
                // checkBox8_60. Across all cases this gives 24 × 20 = 480 boxes. For example,
                // Status_Karte = 32 (bit 5) checks only checkBox8_46, since 41 + 5 = 46.
                case 24:
                    this.checkBox8_41.Checked = Convert.ToBoolean(Status_Karte & 1);

                    this.checkBox8_42.Checked = Convert.ToBoolean(Status_Karte & 2);

                    this.checkBox8_43.Checked = Convert.ToBoolean(Status_Karte & 4);

                    this.checkBox8_44.Checked = Convert.ToBoolean(Status_Karte & 8);

                    this.checkBox8_45.Checked = Convert.ToBoolean(Status_Karte & 16);

                    this.checkBox8_46.Checked = Convert.ToBoolean(Status_Karte & 32);

                    this.checkBox8_47.Checked = Convert.ToBoolean(Status_Karte & 64);

                    this.checkBox8_48.Checked = Convert.ToBoolean(Status_Karte & 128);

                    this.checkBox8_49.Checked = Convert.ToBoolean(Status_Karte & 256);

                    this.checkBox8_50.Checked = Convert.ToBoolean(Status_Karte & 512);

                    this.checkBox8_51.Checked = Convert.ToBoolean(Status_Karte & 1024);

                    this.checkBox8_52.Checked = Convert.ToBoolean(Status_Karte & 2048);

                    this.checkBox8_53.Checked = Convert.ToBoolean(Status_Karte & 4096);

                    this.checkBox8_54.Checked = Convert.ToBoolean(Status_Karte & 8192);

                    this.checkBox8_55.Checked = Convert.ToBoolean(Status_Karte & 16384);

                    this.checkBox8_56.Checked = Convert.ToBoolean(Status_Karte & 32768);

                    this.checkBox8_57.Checked = Convert.ToBoolean(Status_Karte & 65536);

                    this.checkBox8_58.Checked = Convert.ToBoolean(Status_Karte & 131072);

                    this.checkBox8_59.Checked = Convert.ToBoolean(Status_Karte & 262144);

                    // Bit 19 of card 24 drives checkBox8_60, the last box in the whole grid. Card
                    // 25 would need a case that this switch does not have, so such a call changes
                    // nothing.
                    this.checkBox8_60.Checked = Convert.ToBoolean(Status_Karte & 524288);

                    // After this break the method returns. The caller gets no value back and no
                    // sign of whether Karte_Nr matched a case, so an unknown card number cannot be
                    // told apart from a status that happened to leave every box unchanged.
                    break;
            }

        }
        #endregion
    }
}
