# Reads one secret's value into $secret_value.
param([string]$vault_name, [string]$secret_name)
$global:exception = $false
try {
    $global:secret_value = Get-AzKeyVaultSecret -VaultName $vault_name -Name $secret_name -AsPlainText -ErrorAction Stop
}
catch {
    $global:exception = $true
    $global:exceptionMessage = $_.Exception.Message
}
