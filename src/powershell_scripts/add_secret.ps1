# Adds a secret (or a new version of it) to a key vault.
param([string]$vault_name, [string]$secret_name, [string]$secret_value, [string]$content_type)
$global:exception = $false
try {
    $value = ConvertTo-SecureString $secret_value -AsPlainText -Force
    Set-AzKeyVaultSecret -VaultName $vault_name -Name $secret_name -SecretValue $value -ContentType $content_type -ErrorAction Stop | Out-Null
}
catch {
    $global:exception = $true
    $global:exceptionMessage = $_.Exception.Message
}
