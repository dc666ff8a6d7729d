namespace JALTETOR
{
    // Token: 0x02000E48 RID: 3656
    public struct LoveBombSaveData
    {
        // Token: 0x04003DCB RID: 15819
        public int ItemID;

        // Token: 0x04003DCC RID: 15820
        public float TimeActivated;

        // Token: 0x04003DCD RID: 15821
        public float TimeOut;

        // Token: 0x04003DCE RID: 15822
        public bool HasBeenPickedUp;
    }
}
