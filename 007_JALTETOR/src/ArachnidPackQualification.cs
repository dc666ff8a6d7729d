namespace JALTETOR;

public class ArachnidPackQualification : QualificationDefinition
{
}
