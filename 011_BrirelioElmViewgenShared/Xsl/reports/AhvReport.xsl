<?xml version="1.0" encoding="UTF-8"?>
<!-- AHV report: the company and, for each person, the AHV salaries of the declaration with their total. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:import href="page-attributes.xsl"/>
  <xsl:import href="text-attributes.xsl"/>
  <xsl:import href="Common.xsl"/>
  <xsl:output method="xml" encoding="UTF-8"/>

  <xsl:variable name="messages" select="document('AhvReport-messages.xml')/messages"/>

  <xsl:template match="/">
    <fo:root>
      <xsl:call-template name="layout-master-set"/>
      <fo:page-sequence master-reference="A4">
        <xsl:call-template name="footer"/>
        <fo:flow flow-name="xsl-region-body" xsl:use-attribute-sets="text">
          <fo:block xsl:use-attribute-sets="title"><xsl:call-template name="text"><xsl:with-param name="key" select="'title'"/></xsl:call-template></fo:block>
          <xsl:call-template name="company"/>
          <xsl:variable name="salaries" select="//*[local-name() = 'AHV-AVS-Salary']"/>
          <fo:table table-layout="fixed" width="100%">
            <fo:table-column column-width="2.8cm"/>
            <fo:table-column column-width="3.3cm"/>
            <fo:table-column column-width="2.4cm"/>
            <fo:table-column column-width="3.5cm"/>
            <fo:table-column column-width="1.9cm"/>
            <fo:table-column column-width="1.9cm"/>
            <fo:table-column column-width="1.7cm"/>
            <fo:table-header>
              <fo:table-row>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'insurance-number'"/></xsl:call-template>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'name'"/></xsl:call-template>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'date-of-birth'"/></xsl:call-template>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'period'"/></xsl:call-template>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'ahv-income'"/><xsl:with-param name="align" select="'end'"/></xsl:call-template>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'alv-income'"/><xsl:with-param name="align" select="'end'"/></xsl:call-template>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'alvz-income'"/><xsl:with-param name="align" select="'end'"/></xsl:call-template>
              </fo:table-row>
            </fo:table-header>
            <fo:table-body>
              <xsl:apply-templates select="$salaries"/>
              <fo:table-row>
                <fo:table-cell number-columns-spanned="4" xsl:use-attribute-sets="total-cell"><fo:block><xsl:call-template name="text"><xsl:with-param name="key" select="'total'"/></xsl:call-template></fo:block></fo:table-cell>
                <fo:table-cell xsl:use-attribute-sets="total-cell"><fo:block text-align="end"><xsl:value-of select="format-number(sum($salaries/*[local-name() = 'AHV-AVS-Income']), '0.00')"/></fo:block></fo:table-cell>
                <fo:table-cell xsl:use-attribute-sets="total-cell"><fo:block text-align="end"><xsl:value-of select="format-number(sum($salaries/*[local-name() = 'ALV-AC-Income']), '0.00')"/></fo:block></fo:table-cell>
                <fo:table-cell xsl:use-attribute-sets="total-cell"><fo:block text-align="end"><xsl:value-of select="format-number(sum($salaries/*[local-name() = 'ALVZ-ACS-Income']), '0.00')"/></fo:block></fo:table-cell>
              </fo:table-row>
            </fo:table-body>
          </fo:table>
        </fo:flow>
      </fo:page-sequence>
    </fo:root>
  </xsl:template>

  <xsl:template match="*[local-name() = 'AHV-AVS-Salary']">
    <fo:table-row>
      <fo:table-cell xsl:use-attribute-sets="cell"><fo:block><xsl:call-template name="insurance-number"/></fo:block></fo:table-cell>
      <fo:table-cell xsl:use-attribute-sets="cell"><fo:block><xsl:call-template name="person-name"/></fo:block></fo:table-cell>
      <fo:table-cell xsl:use-attribute-sets="cell"><fo:block>
        <xsl:call-template name="date"><xsl:with-param name="date" select="ancestor::*[local-name() = 'Person']/*[local-name() = 'Particulars']/*[local-name() = 'DateOfBirth']"/></xsl:call-template>
      </fo:block></fo:table-cell>
      <fo:table-cell xsl:use-attribute-sets="cell"><fo:block>
        <xsl:call-template name="date"><xsl:with-param name="date" select="*[local-name() = 'AccountingTime']/*[local-name() = 'from']"/></xsl:call-template>
        <xsl:text> - </xsl:text>
        <xsl:call-template name="date"><xsl:with-param name="date" select="*[local-name() = 'AccountingTime']/*[local-name() = 'until']"/></xsl:call-template>
      </fo:block></fo:table-cell>
      <fo:table-cell xsl:use-attribute-sets="cell"><fo:block text-align="end"><xsl:call-template name="amount"><xsl:with-param name="value" select="*[local-name() = 'AHV-AVS-Income']"/></xsl:call-template></fo:block></fo:table-cell>
      <fo:table-cell xsl:use-attribute-sets="cell"><fo:block text-align="end"><xsl:call-template name="amount"><xsl:with-param name="value" select="*[local-name() = 'ALV-AC-Income']"/></xsl:call-template></fo:block></fo:table-cell>
      <fo:table-cell xsl:use-attribute-sets="cell"><fo:block text-align="end"><xsl:call-template name="amount"><xsl:with-param name="value" select="*[local-name() = 'ALVZ-ACS-Income']"/></xsl:call-template></fo:block></fo:table-cell>
    </fo:table-row>
  </xsl:template>
</xsl:stylesheet>
